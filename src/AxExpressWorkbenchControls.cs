/*
 * Wraps three COM controls, each named by its CLSID, as Windows Forms AxHost controls so they can
 * sit on forms and be called from managed code. Each wrapper keeps a typed interface pointer that
 * AxHost fills in through AttachInterfaces once the underlying COM object exists. Every public
 * method checks that pointer and passes its arguments unchanged to the COM method of the same
 * name. Until the pointer is set, or if the cast failed, calls throw InvalidActiveXStateException
 * naming the method. The window wrapper also connects an event sink object to the control's
 * connection point and disconnects it when AxHost detaches the sink.
 */
namespace AxExpressWorkbenchControls {
    
    
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{d03c059f-eed8-4551-b2c6-d9d9400bf734}")]
    public class AxexwbProject : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Stays null until AttachInterfaces succeeds. Each method tests it, so a call on a control
        /// that has not been created fails with an ActiveX-state exception rather than a
        /// NullReferenceException.
        /// </summary>
        private ExpressWorkbenchControls.IexwbProject ocx;
        
        /// <summary>
        /// The GUID string given to base must match the ClsidAttribute above, since AxHost creates
        /// the COM instance from it.
        /// </summary>
        public AxexwbProject() : 
                base("d03c059f-eed8-4551-b2c6-d9d9400bf734") {
        }
        
        public virtual void RunOnce(int wait) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RunOnce", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RunOnce(wait);
        }
        
        public virtual void RunContinuously() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RunContinuously", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RunContinuously();
        }
        
        public virtual void StopExecution(int wait) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopExecution", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopExecution(wait);
        }
        
        public virtual void AbortExecution(int wait) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AbortExecution", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AbortExecution(wait);
        }
        
        /// <summary>
        /// Returns whatever string the COM method yields for name, with no conversion or null
        /// handling added here.
        /// </summary>
        public virtual string GetValueAsText(string name) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetValueAsText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetValueAsText(name);
        }
        
        public virtual void OpenProject(string projectFileName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenProject", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OpenProject(projectFileName);
        }
        
        /// <summary>
        /// stepIndex is unsigned to match the COM signature. Both stepIndex and stepName are
        /// forwarded, and this wrapper does not choose between them.
        /// </summary>
        public virtual void ViewStepConfiguration(uint stepIndex, string stepName, int viewAsDlg) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewStepConfiguration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ViewStepConfiguration(stepIndex, stepName, viewAsDlg);
        }
        
        public virtual void ViewProjectConfiguration(int viewAsDlg) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewProjectConfiguration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ViewProjectConfiguration(viewAsDlg);
        }
        
        public virtual void SetStepMessage(uint stepIndex, string stepName, int isError, string messageTag, string message, int isCHMFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetStepMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetStepMessage(stepIndex, stepName, isError, messageTag, message, isCHMFile);
        }
        
        public virtual void CopyValue(string name) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CopyValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CopyValue(name);
        }
        
        /// <summary>
        /// AxHost calls this once the COM object exists. If the object does not implement
        /// IexwbProject, the cast exception is caught and ocx stays null, so every later method
        /// throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((ExpressWorkbenchControls.IexwbProject)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
    }
    
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{a1bd24aa-40fd-443f-bc8d-59c3d27305cc}")]
    public class AxexwbDataViewer : System.Windows.Forms.AxHost {
        
        private ExpressWorkbenchControls.IexwbDataViewer ocx;
        
        public AxexwbDataViewer() : 
                base("a1bd24aa-40fd-443f-bc8d-59c3d27305cc") {
        }
        
        public virtual void ViewData(string dataName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ViewData(dataName);
        }
        
        public virtual void ViewProject() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewProject", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ViewProject();
        }
        
        public virtual void ViewStepConfiguration(uint stepIndex, string stepName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewStepConfiguration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ViewStepConfiguration(stepIndex, stepName);
        }
        
        public virtual void OpenProject(string projectFileName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenProject", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OpenProject(projectFileName);
        }
        
        protected override void AttachInterfaces() {
            try {
                // A failed cast is caught here too, leaving ocx null for the checks in each
                // method.
                this.ocx = ((ExpressWorkbenchControls.IexwbDataViewer)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
    }
    
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{ce6dcc49-2c6f-4742-b9b2-20f8a3c92acf}")]
    public class AxexwbWndWrapper : System.Windows.Forms.AxHost {
        
        private ExpressWorkbenchControls.IexwbWndWrapper ocx;
        
        /// <summary>
        /// The sink object the COM control calls back into. It is created fresh in each CreateSink.
        /// </summary>
        private AxexwbWndWrapperEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Handle for the advise made in CreateSink, kept so DetachSink can undo exactly that
        /// connection.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        public AxexwbWndWrapper() : 
                base("ce6dcc49-2c6f-4742-b9b2-20f8a3c92acf") {
        }
        
        /// <summary>
        /// hWnd is a 32-bit int here, so any handle passed in must fit that width.
        /// </summary>
        public virtual void SwitchTo(int hWnd) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SwitchTo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SwitchTo(hWnd);
        }
        
        /// <summary>
        /// Depends on ocx already being set by AttachInterfaces, because the cookie advises the
        /// multicaster on ocx's connection point for _IexwbWndWrapperEvents. Any failure is
        /// swallowed, and cookie then keeps its previous value.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxexwbWndWrapperEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ExpressWorkbenchControls._IexwbWndWrapperEvents));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Disconnect unadvises the sink. If no cookie was ever made, the resulting exception is
        /// caught, so detaching does not throw.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((ExpressWorkbenchControls.IexwbWndWrapper)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
    }
    
    /// <summary>
    /// ClassInterfaceType.None makes COM see this object only through the _IexwbWndWrapperEvents
    /// interface it implements, which is the interface the connection point asks for.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxexwbWndWrapperEventMulticaster : ExpressWorkbenchControls._IexwbWndWrapperEvents {
        
        /// <summary>
        /// Back-reference to the owning control, set once in the constructor.
        /// </summary>
        private AxexwbWndWrapper parent;
        
        public AxexwbWndWrapperEventMulticaster(AxexwbWndWrapper parent) {
            this.parent = parent;
        }
    }
}
