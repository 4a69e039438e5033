/*
 * Two enums whose explicit values start at 1, so no member equals 0, the default of an unset enum
 * field.
 */
namespace TenderInfoClear.ViewModel
{
    public enum UserType
    {
        Admin = 1,
        Manager = 2,
        Experter = 3,
        Tender = 4,
        Bidder = 5,
        Supervision = 6,
        Synchronous = 7,
        Service = 8
    }

    public enum MSMemberLevel
    {
        NonMember = 1,
        Experience = 2,
        Standard = 3,
        Vip = 4,
        Senior = 5
    }

}
