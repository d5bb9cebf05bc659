/*
 * Names a class as a component of the host program (its full type name, whether it starts on its
 * own, the key of its debug switch). Only the host program reads it; it has no effect in this
 * library.
 */
using System;

namespace SELRIREN.CRETA.Database.XDAL.DAL.Base.Interfaces
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class __SelrirenComponentAttribute : Attribute
    {
        public bool AutoStart { get; set; }

        public string FullTypeName { get; set; }

        public string SwitchDebugKey { get; set; }
    }
}
