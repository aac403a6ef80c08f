/*
 * Registers the Mix permission tree with ABP: one group holding a client permission with create,
 * update and delete children, and a record permission with three report children. Every entry
 * shown here is marked for both host and tenant sides. Display names are keys resolved against
 * MixResource through L.
 */
using Zalvotia.Ics.Mix.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;

namespace Zalvotia.Ics.Mix.Permissions;

public class MixPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(IPermissionDefinitionContext context)
    {
        var mixGroup = context.AddGroup(MixPermissions.GroupName, L("Permission:Mix"));

        //Client Permissions
        var  mixClientPermission = mixGroup.AddPermission(MixPermissions.MixClient.Default, L("Permission:MixClient"), Volo.Abp.MultiTenancy.MultiTenancySides.Both);
        mixClientPermission.AddChild(MixPermissions.MixClient.Create, L("Permission:Create"), Volo.Abp.MultiTenancy.MultiTenancySides.Both);
        mixClientPermission.AddChild(MixPermissions.MixClient.Update, L("Permission:Update"), Volo.Abp.MultiTenancy.MultiTenancySides.Both);
        mixClientPermission.AddChild(MixPermissions.MixClient.Delete, L("Permission:Delete"), Volo.Abp.MultiTenancy.MultiTenancySides.Both);

        //Record Permissions
        var mixRecordPermission = mixGroup.AddPermission(MixPermissions.MixRecord.Default, L("Permission:MixRecord"), Volo.Abp.MultiTenancy.MultiTenancySides.Both);
        // These children take their names from MixPermissions.MixReport, but in the tree they sit
        // under the MixRecord permission.
        mixRecordPermission.AddChild(MixPermissions.MixReport.ZLReport, L("Permission:ZLReport"), Volo.Abp.MultiTenancy.MultiTenancySides.Both);
        mixRecordPermission.AddChild(MixPermissions.MixReport.ReportMonthly, L("Permission:ReportMonthly"), Volo.Abp.MultiTenancy.MultiTenancySides.Both);
        mixRecordPermission.AddChild(MixPermissions.MixReport.ReportDay, L("Permission:ReportDay"), Volo.Abp.MultiTenancy.MultiTenancySides.Both);
    }

    /// <summary>
    /// Wraps a key as a string localized against MixResource, so the text is looked up when
    /// displayed.
    /// </summary>
    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<MixResource>(name);
    }
}
