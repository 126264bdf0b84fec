// Stand-in for the ActiveX controls' interop assembly, which can't be had here: the interfaces that
// src/AxExpressWorkbenchControls.cs calls, with just the members it calls, and plain stand-in
// controls (exwbProject, exwbDataViewer, exwbWndWrapper) that record each call they get, in order.
namespace ExpressWorkbenchControls {
    
    public interface IexwbProject {
        void RunOnce(int wait);
        void RunContinuously();
        void StopExecution(int wait);
        void AbortExecution(int wait);
        string GetValueAsText(string name);
        void OpenProject(string projectFileName);
        void ViewStepConfiguration(uint stepIndex, string stepName, int viewAsDlg);
        void ViewProjectConfiguration(int viewAsDlg);
        void SetStepMessage(uint stepIndex, string stepName, int isError, string messageTag, string message, int isCHMFile);
        void CopyValue(string name);
    }
    
    public interface IexwbDataViewer {
        void ViewData(string dataName);
        void ViewProject();
        void ViewStepConfiguration(uint stepIndex, string stepName);
        void OpenProject(string projectFileName);
    }
    
    public interface IexwbWndWrapper {
        void SwitchTo(int hWnd);
    }
    
    public interface _IexwbWndWrapperEvents {
    }
    
    /// <summary>
    /// What the stand-in controls share: Calls holds each call as "Name(arg, arg)", in the order made.
    /// </summary>
    public abstract class exwbControl {
        
        public readonly System.Collections.Generic.List<string> Calls = new System.Collections.Generic.List<string>();
        
        protected void Record(string name, params object[] args) {
            this.Calls.Add(name + "(" + string.Join(", ", args) + ")");
        }
    }
    
    /// <summary>
    /// OpenProject reads the project file's name=value lines; GetValueAsText answers from them.
    /// </summary>
    public class exwbProject : exwbControl, IexwbProject {
        
        private System.Collections.Generic.Dictionary<string, string> values = new System.Collections.Generic.Dictionary<string, string>();
        
        public void RunOnce(int wait) { this.Record("RunOnce", wait); }
        public void RunContinuously() { this.Record("RunContinuously"); }
        public void StopExecution(int wait) { this.Record("StopExecution", wait); }
        public void AbortExecution(int wait) { this.Record("AbortExecution", wait); }
        public void ViewStepConfiguration(uint stepIndex, string stepName, int viewAsDlg) { this.Record("ViewStepConfiguration", stepIndex, stepName, viewAsDlg); }
        public void ViewProjectConfiguration(int viewAsDlg) { this.Record("ViewProjectConfiguration", viewAsDlg); }
        public void SetStepMessage(uint stepIndex, string stepName, int isError, string messageTag, string message, int isCHMFile) { this.Record("SetStepMessage", stepIndex, stepName, isError, messageTag, message, isCHMFile); }
        public void CopyValue(string name) { this.Record("CopyValue", name); }
        
        public void OpenProject(string projectFileName) {
            this.Record("OpenProject", projectFileName);
            this.values = new System.Collections.Generic.Dictionary<string, string>();
            foreach (string line in System.IO.File.ReadAllLines(projectFileName)) {
                int equals = line.IndexOf('=');
                if ((equals > 0)) {
                    this.values[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
        }
        
        public string GetValueAsText(string name) {
            this.Record("GetValueAsText", name);
            string value;
            return this.values.TryGetValue(name, out value) ? value : "";
        }
    }
    
    public class exwbDataViewer : exwbControl, IexwbDataViewer {
        public void ViewData(string dataName) { this.Record("ViewData", dataName); }
        public void ViewProject() { this.Record("ViewProject"); }
        public void ViewStepConfiguration(uint stepIndex, string stepName) { this.Record("ViewStepConfiguration", stepIndex, stepName); }
        public void OpenProject(string projectFileName) { this.Record("OpenProject", projectFileName); }
    }
    
    public class exwbWndWrapper : exwbControl, IexwbWndWrapper {
        public void SwitchTo(int hWnd) { this.Record("SwitchTo", hWnd); }
    }
}
