/*
 * Reads role permission rows from the Role table and maps each into a RoleModel of boolean flags
 * plus a name. Get fetches one role by id and returns null when none matches, while GetAll maps
 * every row into a list.
 */
using AvtoTechCentre.Database;

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace AvtoTechCentre.Database.Entities
{
    class RolesProvider : DbEntity
    {
        /// <summary>
        /// Id_Role is not copied in this mapping, so the model it returns carries 0 in that
        /// property.
        /// </summary>
        public RoleModel Get(int id)
        {
            var result = base.Execute($"select * from Role where Id_Role = {id}");
            // A null in any flag column makes Convert.ToBoolean throw instead of yielding false.
            var resultModel = result.Select(x => new RoleModel
            {
                RoleAdmin = Convert.ToBoolean(x["RoleAdmin"]),
                RoleEdit = Convert.ToBoolean(x["RoleEdit"]),
                RoleView = Convert.ToBoolean(x["RoleView"]),
                RolePay = Convert.ToBoolean(x["RolePay"]),
                RoleMaster = Convert.ToBoolean(x["RoleMaster"]),
                NameRole = Convert.ToString(x["NameRole"]),
            }).FirstOrDefault();
            return resultModel;
        }
        /// <summary>
        /// Unlike Get, this copies Id_Role too, so each entry can be tied back to its row; an empty
        /// table gives an empty list.
        /// </summary>
        public List<RoleModel> GetAll()
        {
            var result = base.Execute($"select * from Role");
            var resultModel = result.Select(x => new RoleModel
            {
                Id_Role = Convert.ToInt32(x["Id_Role"]),
                RoleAdmin = Convert.ToBoolean(x["RoleAdmin"]),
                RoleEdit = Convert.ToBoolean(x["RoleEdit"]),
                RoleView = Convert.ToBoolean(x["RoleView"]),
                RolePay = Convert.ToBoolean(x["RolePay"]),
                RoleMaster = Convert.ToBoolean(x["RoleMaster"]),
                NameRole = Convert.ToString(x["NameRole"]),
            }).ToList();
            return resultModel;
        }
    }
    
    public class RoleModel
    {
        public int Id_Role { get; set; }
        public bool RoleEdit { get; set; }
        public bool RoleAdmin { get; set; }
        public bool RoleView { get; set; }
        public bool RolePay { get; set; }
        public bool RoleMaster { get; set; }
        public string NameRole { get; set; }
    }
}
