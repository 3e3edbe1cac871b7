/*
 * Flat display shapes. MemberViewModel adds a role name to the member fields for the admin list in
 * CollectionsProvider, and WorkViewModel carries only a work name.
 */
namespace AvtoTechCentre.Database.ViewModels
{
    public class MemberViewModel
    {
        public string NameMember { get; set; }
        public string SurnameMember { get; set; }
        public string PatronymMember { get; set; }
        public string PhoneMember { get; set; }
        public string NameRole { get; set; }
        public bool BadMember { get; set; }
        public int KodRole { get; set; }
        public int Id_Member { get; set; }
    }

    public class WorkViewModel
    {
        public string NameWork { get; set; }
    }
}
