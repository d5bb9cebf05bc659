/*
 * Marks a type or member as used without a visible reference (e.g. filled by reflection), so that
 * code analysis does not report it as unused. It has no effect at run time.
 */
using System;

namespace SELRIREN.CRETA.BaseTypes
{
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
        {
            UseKindFlags = useKindFlags;
            TargetFlags = targetFlags;
        }

        public ImplicitUseKindFlags UseKindFlags { get; }

        public ImplicitUseTargetFlags TargetFlags { get; }
    }
}
