/*
 * Named sets of system status keys. Stand-in: the product's status keys are not known here, so
 * both sets start empty; a status found in neither counts as unknown.
 */
using System;
using System.Collections.Generic;

namespace SELRIREN.CRETA.LabelMetaData.SystemStatus
{
    public static class SystemStatuses
    {
        /// <summary>
        /// Statuses that still leave a released calibration block a metadata block.
        /// </summary>
        public static readonly HashSet<string> MetaDataCbSystemStatuses = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Statuses that are not shown.
        /// </summary>
        public static readonly HashSet<string> HiddenSystemStatuses = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    }
}
