using System.Reflection;
using LiteDB;
using WingInterfaceLibrary.PetCare;

namespace WingPetCareService;

/// <summary>
/// Stores enums by number and uses each stored record's Code (an organization's
/// PetCareOrganizationCode) as its id. Lists that are filled on read are not stored.
/// </summary>
public class PetCareBsonMapper : BsonMapper {
    public PetCareBsonMapper() {
        EnumAsInteger = true;
        Entity<PetCareRegistryChartDTO>().Ignore(x => x.OrderInfos).Ignore(x => x.VisitInfos);
        Entity<PetCareRegistryOrderDTO>().Ignore(x => x.OrderItemInfos);
    }

    protected override MemberInfo GetIdMember(IEnumerable<MemberInfo> members) =>
        members.FirstOrDefault(x => x.Name is "Code" or "PetCareOrganizationCode") ?? base.GetIdMember(members);
}
