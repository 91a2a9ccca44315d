/*
 * Declares the events a well-section tree exposes, for template names, contrast-section sync and
 * deletion, RT curves and well tracks. It also declares the calls that feed the tree node checks,
 * property refreshes, deletions and batched modifications.
 */
using System.Collections.Generic;
using WellSectionUI.Section;
using ModuleInteropData;
using BELNEZA.ModuleInterface.Window;
using BELNEZA.ModuleInterface.PropertyManager.Property;


namespace WellSectionUI.Interface
{
    public interface WellSectionTreeInterface
    {
        #region event
        event DelegateEvent.DelegateDeclare.RefreshUITemplateNameDelegate RefreshTemplateName;
        event DelegateEvent.DelegateDeclare.SyncContrastSectionDelegate SyncContrastSection;
        #endregion

        event DelegateEvent.DelegateDeclare.DeleteContrastSectionDelegate DeleteContrastSectionEvent;
        event DelegateEvent.DelegateDeclare.CheckRtCurveDelegate CheckRtCurveEvent;
        event DelegateEvent.DelegateDeclare.BindRtWellTrackDelegate BindRtWellTrackEvent;

        /// <summary>
        /// FormInfo is passed by ref here and in the next two methods, so an implementation may
        /// replace the caller's variable.
        /// </summary>
        void CheckTreeNode(CheckTreeNodeArgs args, ref FormInfo formInfo);

        void RefreshDataProperty(DataPropertyArgs args, ref FormInfo formInfo);

        void DeleteData(DataPropertyArgs args, ref FormInfo formInfo);

        void Modify(IList<ModifyParam> modifyDatas);
    }
}
