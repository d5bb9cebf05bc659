/*
 * Binds each generic table collection base to its item type by deriving a concrete, non-generic
 * class with no members of its own, so all behaviour comes from the base. Code can name
 * AppEmployee or AppQueue instead of the generic form, and each class is tied to exactly one item
 * type by its type argument. Because this namespace sits inside SELRIREN.CRETA.Database.XDAL.DAL,
 * base types declared in that enclosing namespace resolve here without a using directive.
 */
using System.Data.Common;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.TELRELIX.Database.XDAL.DAL;


namespace SELRIREN.CRETA.Database.XDAL.DAL.Comfort
{
	/// <summary>
	/// Adding a member to any of these classes changes only that table's collection; shared
	/// behaviour belongs in the generic base.
	/// </summary>
	public class AppCalbomlabel: AppCalbomlabelBase<AppCalbomlabelItemBase>
	{
		
	}

	public class AppCalbomsector : AppCalbomsectorBase<AppCalbomsectorItemBase>
	{

	}

	public class AppCbdocumentation : AppCbdocumentationBase<AppCbdocumentationItemBase>
	{

	}

	public class AppCbdocumentationImpact : AppCbdocumentationImpactBase<AppCbdocumentationImpactItemBase>
	{

	}
	public class AppCbdocumentationPolicy : AppCbdocumentationPolicyBase<AppCbdocumentationPolicyItemBase>
	{

	}

	public class AppConnectas : AppConnectasBase<AppConnectasItemBase>
	{

	}

	public class AppCusMapping : AppCusMappingBase<AppCusMappingItemBase>
	{

	}

	public class AppDropBoxDelivery : AppDropBoxDeliveryBase<AppDropBoxDeliveryItemBase>
	{

	}

	public class AppDropBoxLog : AppDropBoxLogBase<AppDropBoxLogItemBase>
	{

	}

	public class AppEmpFeature : AppEmpFeatureBase<AppEmpFeatureItemBase>
	{

	}

	public class AppEmpFileCategory : AppEmpFileCategoryBase<AppEmpFileCategoryItemBase>
	{

	}

	public class AppEmpGroup : AppEmpGroupBase<AppEmpGroupItemBase>
	{

	}

	public class AppEmployee : AppEmployeeBase<AppEmployeeItemBase>
	{

	}

	/// <summary>
	/// The MAppClasses lookup helpers take AppEmployeeAttributeBase&lt;tt&gt; with tt restricted to
	/// AppEmployeeAttributeItemBase and new(); this class supplies that item base itself as tt, so
	/// the item base must stay non-abstract with a public parameterless constructor.
	/// </summary>
	public class AppEmployeeAttribute : AppEmployeeAttributeBase<AppEmployeeAttributeItemBase>
	{

	}

	public class AppEmpNode : AppEmpNodeBase<AppEmpNodeItemBase>
	{

	}

	/// <summary>
	/// Same binding as AppEmployeeAttribute for the permission helpers, whose string lookup keys
	/// items by EmpSUID and PERMISSIONSUID.
	/// </summary>
	public class AppEmpPermission : AppEmpPermissionBase<AppEmpPermissionItemBase>
	{

	}

	public class AppEmpTaskMaster : AppEmpTaskMasterBase<AppEmpTaskMasterItemBase>
	{

	}

	public class AppFeature : AppFeatureBase<AppFeatureItemBase>
	{

	}

	/// <summary>
	/// Derives from the generic AppFilterBase&lt;T&gt;, which is a different type from the
	/// non-generic AppFilterBase holding ExistsFilterTable, so that property is reached through
	/// AppFilterBase and not through this class.
	/// </summary>
	public class AppFilter : AppFilterBase<AppFilterItemBase>
	{

	}

	public class AppReviewcomment : AppReviewcommentBase<AppReviewcommentItemBase>
	{

	}

	public class AppReviewticket : AppReviewticketBase<AppReviewticketItemBase>
	{

	}

	public class AppFile : AppFileBase<AppFileItemBase>
	{

	}

	public class AppImportmetadata : AppImportmetadataBase<AppImportmetadataItemBase>
	{

	}

	public class AppLabelNode : AppLabelNodeBase<AppLabelNodeItemBase>
	{

	}

	public class AppLabelproperty : AppLabelpropertyBase<AppLabelpropertyItemBase>
	{

	}

	public class AppLabelSupplier : AppLabelSupplierBase<AppLabelSupplierItemBase>
	{

	}

	public class AppLovAttribute : AppLovAttributeBase<AppLovAttributeItemBase>
	{

	}

	public class AppLovAttributeGroup : AppLovAttributeGroupBase<AppLovAttributeGroupItemBase>
	{

	}

	public class AppLovAttributeList : AppLovAttributeListBase<AppLovAttributeListItemBase>
	{

	}

	public class AppLovAttributeType : AppLovAttributeTypeBase<AppLovAttributeTypeItemBase>
	{

	}

	public class AppLovCommonalityType : AppLovCommonalityTypeBase<AppLovCommonalityTypeItemBase>
	{

	}

	/// <summary>
	/// Like the other wrappers, this class fixes the base to one item type, here
	/// AppLovCompanyItemBase, and adds nothing.
	/// </summary>
	public class AppLovCompany : AppLovCompanyBase<AppLovCompanyItemBase>
	{

	}

	public class AppLovCorporation : AppLovCorporationBase<AppLovCorporationItemBase>
	{

	}

	public class AppLovCostCenter : AppLovCostCenterBase<AppLovCostCenterItemBase>
	{

	}

	public class AppLovDepartment : AppLovDepartmentBase<AppLovDepartmentItemBase>
	{

	}

	public class AppLovEmpAttribute : AppLovEmpAttributeBase<AppLovEmpAttributeItemBase>
	{

	}

	public class AppLovEmpStatus : AppLovEmpStatusBase<AppLovEmpStatusItemBase>
	{

	}

	public class AppLovFileCategory : AppLovFileCategoryBase<AppLovFileCategoryItemBase>
	{

	}

	public class AppLovFileType : AppLovFileTypeBase<AppLovFileTypeItemBase>
	{

	}

	public class AppLovFlag : AppLovFlagBase<AppLovFlagItemBase>
	{

	}

	public class AppLovLabelFlag : AppLovLabelFlagBase<AppLovLabelFlagItemBase>
	{

	}

	public class AppLovLabelScore : AppLovLabelScoreBase<AppLovLabelScoreItemBase>
	{

	}

	public class AppLovLabelstatusconfig : AppLovLabelstatusconfigBase<AppLovLabelstatusconfigItemBase>
	{

	}

	public class AppLovLblStatSys : AppLovLblStatSysBase<AppLovLblStatSysItemBase>
	{

	}

	public class AppLovLblStatUser : AppLovLblStatUserBase<AppLovLblStatUserItemBase>
	{

	}

	public class AppLovLocation : AppLovLocationBase<AppLovLocationItemBase>
	{

	}

	public class AppLovLock : AppLovLockBase<AppLovLockItemBase>
	{

	}

	public class AppLovNodeIcon : AppLovNodeIconBase<AppLovNodeIconItemBase>
	{

	}

	public class AppLovNodeType : AppLovNodeTypeBase<AppLovNodeTypeItemBase>
	{

	}

	public class AppLovPermission : AppLovPermissionBase<AppLovPermissionItemBase>
	{

	}

	public class AppLovProcedure : AppLovProcedureBase<AppLovProcedureItemBase>
	{

	}

	public class AppLovProjectTrb : AppLovProjectTrbBase<AppLovProjectTrbItemBase>
	{

	}

	public class AppLovProjOrgUnit : AppLovProjOrgUnitBase<AppLovProjOrgUnitItemBase>
	{

	}

	public class AppLovQueuestatus : AppLovQueuestatusBase<AppLovQueuestatusItemBase>
	{

	}

	public class AppLovQueuetype : AppLovQueuetypeBase<AppLovQueuetypeItemBase>
	{

	}

	public class AppLovSystem : AppLovSystemBase<AppLovSystemItemBase>
	{

	}

	public class AppLovSystemlayout : AppLovSystemlayoutBase<AppLovSystemlayoutItemBase>
	{

	}

	public class AppLovSystemversion : AppLovSystemversionBase<AppLovSystemversionItemBase>
	{

	}

	public class AppLovTextReplacement : AppLovTextReplacementBase<AppLovTextReplacementItemBase>
	{

	}

	public class AppMail : AppMailBase<AppMailItemBase>
	{

	}

	public class AppNode : AppNodeBase<AppNodeItemBase>
	{

	}

	public class AppNodeAttribute : AppNodeAttributeBase<AppNodeAttributeItemBase>
	{

	}

	public class AppNodeExpressionFile : AppNodeExpressionFileBase<AppNodeExpressionFileItemBase>
	{

	}

	public class AppNodeExpressionRow : AppNodeExpressionRowBase<AppNodeExpressionRowItemBase>
	{

	}

	public class AppNodeFlavor : AppNodeFlavorBase<AppNodeFlavorItemBase>
	{

	}

	public class AppNodeRel : AppNodeRelBase<AppNodeRelItemBase>
	{

	}

	public class AppProjectrequest : AppProjectrequestBase<AppProjectrequestItemBase>
	{

	}

	public class AppQueue : AppQueueBase<AppQueueItemBase>
	{

	}

	public class AppReviewpolicydefinition : AppReviewpolicydefinitionBase<AppReviewpolicydefinitionItemBase>
	{

	}

	public class AppSnapshotcontent : AppSnapshotcontentBase<AppSnapshotcontentItemBase>
	{

	}

	public class AppSnapshotfile : AppSnapshotfileBase<AppSnapshotfileItemBase>
	{

	}

	public class AppSubstitute : AppSubstituteBase<AppSubstituteItemBase>
	{

	}

	/// <summary>
	/// Not every base gets a wrapper in this list: the work-package timetable item builds
	/// AppWPTimeTableBase&lt;AppWPTimeTableItemBase&gt; directly for its own saves.
	/// </summary>
	public class AppTip : AppTipBase<AppTipItemBase>
	{

	}
}
