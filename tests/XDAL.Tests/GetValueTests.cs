/*
 * Checks the GetValue aggregate path across many table classes. TwoRows saves two empty items, so
 * each theory case can call GetValue in count mode on its SUID column and expect 2. A second test
 * reads a single column value in the ADOLayer_DataValue_First mode, with a WHERE clause passed
 * along.
 */
using SELRIREN.CRETA.Database.DbEnums.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class GetValueTests
    {
        /// <summary>
        /// Shared by every theory case, so all sixteen tables are counted in the same mode.
        /// </summary>
        private const DataLayerGetValueEnum Count = DataLayerGetValueEnum.ADOLayer_DataValue_Count;

        /// <summary>
        /// Registers the database, then adds and saves two empty items one by one through SaveItem
        /// rather than SaveAll, and returns the same collection as its own type. The constraint
        /// lets this one helper serve every collection class below, while the caller keeps the
        /// concrete type needed for its class enum.
        /// </summary>
        private static T TwoRows<T>(T table) where T : IDALBase<DALItemBase>
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            table.SaveItem(table.GetItemAt(table.AddNew()));
            table.SaveItem(table.GetItemAt(table.AddNew()));
            return table;
        }

        [Theory]
        [InlineData("APP_LOV_SYSTEM")]
        [InlineData("APP_LOV_ATTRIBUTETYPE")]
        [InlineData("APP_LOV_NODEICON")]
        [InlineData("APP_LABELNODE")]
        [InlineData("APP_FILE")]
        [InlineData("APP_CBDOCUMENTATIONIMPACT")]
        [InlineData("APP_CBDOCUMENTATIONPOLICY")]
        [InlineData("APP_EMPPERMISSION")]
        [InlineData("APP_LOV_LBLSTATUSER")]
        [InlineData("APP_LOV_FILECATEGORY")]
        [InlineData("APP_NODEFLAVOR")]
        [InlineData("APP_FILTER")]
        [InlineData("APP_LOV_FILETYPE")]
        [InlineData("APP_IMPORTMETADATA")]
        [InlineData("APP_NODEREL")]
        [InlineData("APP_EMPLOYEE")]
        public void CountGoesThroughGetValue(string table)
        {
            // Maps each inline table name to its collection class and that class's SUID enum
            // member, with the default branch covering APP_EMPLOYEE. AppLovSystemClassEnum and
            // AppEmployeeClassEnum are used without a generic class prefix, unlike the others.
            object count = table switch
            {
                "APP_LOV_SYSTEM" => TwoRows(new AppLovSystemBase<AppLovSystemItemBase>()).GetValue(AppLovSystemClassEnum.eSUID_AppLovSystemClass, Count),
                "APP_LOV_ATTRIBUTETYPE" => TwoRows(new AppLovAttributeTypeBase<AppLovAttributeTypeItemBase>()).GetValue(AppLovAttributeTypeBase<AppLovAttributeTypeItemBase>.AppLovAttributeTypeClassEnum.eSUID_AppLovAttributeTypeClass, Count),
                "APP_LOV_NODEICON" => TwoRows(new AppLovNodeIconBase<AppLovNodeIconItemBase>()).GetValue(AppLovNodeIconBase<AppLovNodeIconItemBase>.AppLovNodeIconClassEnum.eSUID_AppLovNodeIconClass, Count),
                "APP_LABELNODE" => TwoRows(new AppLabelNodeBase<AppLabelNodeItemBase>()).GetValue(AppLabelNodeBase<AppLabelNodeItemBase>.AppLabelNodeClassEnum.eSUID_AppLabelNodeClass, Count),
                "APP_FILE" => TwoRows(new AppFileBase<AppFileItemBase>()).GetValue(AppFileBase<AppFileItemBase>.AppFileClassEnum.eSUID_AppFileClass, Count),
                "APP_CBDOCUMENTATIONIMPACT" => TwoRows(new AppCbdocumentationImpactBase<AppCbdocumentationImpactItemBase>()).GetValue(AppCbdocumentationImpactBase<AppCbdocumentationImpactItemBase>.AppCbdocumentationimpactClassEnum.eSUID_AppCbdocumentationimpactClass, Count),
                "APP_CBDOCUMENTATIONPOLICY" => TwoRows(new AppCbdocumentationPolicyBase<AppCbdocumentationPolicyItemBase>()).GetValue(AppCbdocumentationPolicyBase<AppCbdocumentationPolicyItemBase>.AppCbdocumentationpolicyClassEnum.eSUID_AppCbdocumentationpolicyClass, Count),
                "APP_EMPPERMISSION" => TwoRows(new AppEmpPermissionBase<AppEmpPermissionItemBase>()).GetValue(AppEmpPermissionBase<AppEmpPermissionItemBase>.AppEmpPermissionClassEnum.eSUID_AppEmpPermissionClass, Count),
                "APP_LOV_LBLSTATUSER" => TwoRows(new AppLovLblStatUserBase<AppLovLblStatUserItemBase>()).GetValue(AppLovLblStatUserBase<AppLovLblStatUserItemBase>.AppLovLblStatUserClassEnum.eSUID_AppLovLblStatUserClass, Count),
                "APP_LOV_FILECATEGORY" => TwoRows(new AppLovFileCategoryBase<AppLovFileCategoryItemBase>()).GetValue(AppLovFileCategoryBase<AppLovFileCategoryItemBase>.AppLovFileCategoryClassEnum.eSUID_AppLovFileCategoryClass, Count),
                "APP_NODEFLAVOR" => TwoRows(new AppNodeFlavorBase<AppNodeFlavorItemBase>()).GetValue(AppNodeFlavorBase<AppNodeFlavorItemBase>.AppNodeFlavorClassEnum.eSUID_AppNodeFlavorClass, Count),
                "APP_FILTER" => TwoRows(new AppFilterBase<AppFilterItemBase>()).GetValue(AppFilterBase<AppFilterItemBase>.AppFilterClassEnum.eSUID_AppFilterClass, Count),
                "APP_LOV_FILETYPE" => TwoRows(new AppLovFileTypeBase<AppLovFileTypeItemBase>()).GetValue(AppLovFileTypeBase<AppLovFileTypeItemBase>.AppLovFileTypeClassEnum.eSUID_AppLovFileTypeClass, Count),
                "APP_IMPORTMETADATA" => TwoRows(new AppImportmetadataBase<AppImportmetadataItemBase>()).GetValue(AppImportmetadataBase<AppImportmetadataItemBase>.AppImportmetadataClassEnum.eSUID_AppImportmetadataClass, Count),
                "APP_NODEREL" => TwoRows(new AppNodeRelBase<AppNodeRelItemBase>()).GetValue(AppNodeRelBase<AppNodeRelItemBase>.AppNodeRelClassEnum.eSUID_AppNodeRelClass, Count),
                _ => TwoRows(new AppEmployeeBase<AppEmployeeItemBase>()).GetValue(AppEmployeeClassEnum.eSUID_AppEmployeeClass, Count),
            };
            // 2L rather than 2: count is an object, so the boxed value has to be a long for the
            // assert to pass.
            Assert.Equal(2L, count);
        }

        [Fact]
        public void EmployeeFirstGivesTheFirstValue()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var employees = new AppEmployeeBase<AppEmployeeItemBase>();
            // Names are set on items that are not yet saved; SaveAll writes both, and its return
            // of 2 is the number of items saved.
            employees.GetItemAt(employees.AddNew()).Name = "Ann";
            employees.GetItemAt(employees.AddNew()).Name = "Bob";
            Assert.Equal(2, employees.SaveAll());
            // The two rows differ only by name, and the WHERE clause narrows the query to the Bob
            // row, so First returns that row's NAME.
            Assert.Equal("Bob", employees.GetValue(AppEmployeeClassEnum.eNAME_AppEmployeeClass, DataLayerGetValueEnum.ADOLayer_DataValue_First, "WHERE NAME = 'Bob'"));
        }
    }
}
