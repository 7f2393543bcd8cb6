/*
 * Picks the icon template that a message dialog shows for a MessageDialogIcon value. Each instance
 * fetches all of its templates from the shared resources once, in its field initializers, so Get
 * only has to choose one with a switch. Values without their own case fall back to the same
 * resource key as Information.
 */
using TorraBex.Wpf.Controls;

using System.Windows.Controls;

namespace TorraBex.CommonControls.UI.DialogService {
    /// <summary>
    /// Icon ControlTemplate를 제공하는 클래스
    /// </summary>
    public class MessageDialogIconTemplateProvider {

        /// <summary>
        /// The as cast gives null when the resource is not a ControlTemplate, and Get passes that
        /// null on unchanged.
        /// </summary>
        private ControlTemplate _noneTemplate = SharedResources.GetResource("Icon_Info") as ControlTemplate;
        private ControlTemplate _informationTemplate = SharedResources.GetResource("Icon_Info") as ControlTemplate;
        private ControlTemplate _successTemplate = SharedResources.GetResource("Icon_Success") as ControlTemplate;
        private ControlTemplate _warningTemplate = SharedResources.GetResource("Icon_Warning") as ControlTemplate;
        private ControlTemplate _errorTemplate = SharedResources.GetResource("Icon_Error") as ControlTemplate;
        private ControlTemplate _questionTemplate = SharedResources.GetResource("Icon_QuestionMark") as ControlTemplate;
        /// <summary>
        /// Exclamation uses the same resource key as Warning, so both icons get the same look.
        /// </summary>
        private ControlTemplate _exclamationTemplate = SharedResources.GetResource("Icon_Warning") as ControlTemplate;


        /// <summary>
        /// 아이콘 값에 따른 ControlTemplate 반환
        /// </summary>
        public ControlTemplate Get(MessageDialogIcon icon) {

            switch (icon) {

                case MessageDialogIcon.Success:
                    return _successTemplate;
                case MessageDialogIcon.Information:
                    return _informationTemplate;
                case MessageDialogIcon.Warning:
                    return _warningTemplate;
                case MessageDialogIcon.Error:
                    return _errorTemplate;
                case MessageDialogIcon.Question:
                    return _questionTemplate;
                case MessageDialogIcon.Exclamation:
                    return _exclamationTemplate;
                // Any value not listed above lands here, including an integer cast to the enum,
                // and gets the Info template.
                default:
                    return _noneTemplate;
            }
        }

    }
}
