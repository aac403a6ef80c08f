/*
 * Permission names are built by concatenation into dotted paths under the group name, e.g.
 * MixClient.Create becomes "Mix.MixClient.Create".
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.Mix.Permissions;

public class MixPermissions
{
    public const string GroupName = "Mix";

    /// <summary>
    /// Uses reflection to gather every public constant here and in the nested classes, GroupName
    /// included. Adding a constant anywhere in this class therefore adds it to the result.
    /// </summary>
    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(MixPermissions));
    }

    public class MixClient
    {
        public const string Default = GroupName + ".MixClient";
        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }

    public class MixTask
    {
        public const string Default = GroupName + ".MixTask";
    }

    public class MixRecord
    {
        public const string Default = GroupName + ".MixRecord";
    }

    public class MixReport
    {
        //报表
        public const string Default = GroupName + ".MixReport";
        public const string ZLReport = Default + ".ZLReport";
        public const string ReportMonthly = Default + ".ReportMonthly";
        public const string ReportDay = Default + ".ReportDay";
    }
}
