/*
 * Implements IMdElementDialogEvents in .NET so that Apply, Cancel and Ok events from the dialog
 * reach delegates. Each event method calls its matching delegate field only when one is attached,
 * so an event with no handler is ignored instead of throwing. The constructor is internal, so only
 * code in this assembly creates the sink, and it starts with no delegates and a cookie of 0.
 */
using System.Runtime.InteropServices;


namespace ESRI.ArcGIS.GeoprocessingUI
{
     [ClassInterface(ClassInterfaceType.None)]
    public sealed class IMdElementDialogEvents_SinkHelper : IMdElementDialogEvents
    {
        public int m_dwCookie;
        public IMdElementDialogEvents_OnApplyEventHandler m_OnApplyDelegate;

        public void OnApply()
        {
            if (m_OnApplyDelegate != null)
            {
                m_OnApplyDelegate();
            }
        }
        public IMdElementDialogEvents_OnCancelEventHandler m_OnCancelDelegate;

        public void OnCancel()
        {
            if (m_OnCancelDelegate != null)
            {
                m_OnCancelDelegate();
            }
        }
        public IMdElementDialogEvents_OnOkEventHandler m_OnOkDelegate;

        public void OnOk()
        {
            if (m_OnOkDelegate != null)
            {
                m_OnOkDelegate();
            }
        }
        internal IMdElementDialogEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnApplyDelegate = null;
            this.m_OnCancelDelegate = null;
            this.m_OnOkDelegate = null;
        }
    }

}
