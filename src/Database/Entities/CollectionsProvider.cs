/*
 * Shared, process-wide BindingList collections of orders, customers, members, works and roles for
 * forms to bind to and add to. They start empty and nothing here loads them, so callers fill them
 * and keep them in step with the database.
 */
using System.ComponentModel;
using AvtoTechCentre.Database.ViewModels;

namespace AvtoTechCentre.Database.Entities
{
    public static class CollectionsProvider
    {
        public static BindingList<OrderModel> bindingListOrders = new BindingList<OrderModel>();
        public static BindingList<CustomerModel> bindingListCustomers = new BindingList<CustomerModel>();
        public static BindingList<MemberModel> bindingListBrigadier = new BindingList<MemberModel>();
        public static BindingList<MemberModel> bindingListMasters = new BindingList<MemberModel>();
        /// <summary>
        /// NewMemberFOrm appends each newly inserted member here, with its database id.
        /// </summary>
        public static BindingList<MemberModel> bindingListMembers = new BindingList<MemberModel>();
        public static BindingList<WorkModel> bindingListWorks = new BindingList<WorkModel>();
        public static BindingList<RoleModel> bindingListRoles = new BindingList<RoleModel>();
        public static BindingList<MemberViewModel> bindingListMembersAdmin = new BindingList<MemberViewModel>();
    }
}
