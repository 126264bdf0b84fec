namespace Example {
    
    /// <summary>
    /// Example.exe PROJECT-FILE NAME...: puts the three wrappers to work on the stand-in controls of
    /// stubs/, attached by hand since Mono has no COM to create the real ones.
    /// </summary>
    public static class Program {
        
        public static int Main(string[] args) {
            // Needs the project file plus at least one name; otherwise it prints the usage line
            // and exits with code 1.
            if ((args.Length < 2)) {
                System.Console.Error.WriteLine("usage: Example.exe PROJECT-FILE NAME...");
                return 1;
            }
            AxExpressWorkbenchControls.AxexwbProject project = new AxExpressWorkbenchControls.AxexwbProject();
            AxExpressWorkbenchControls.AxexwbDataViewer viewer = new AxExpressWorkbenchControls.AxexwbDataViewer();
            AxExpressWorkbenchControls.AxexwbWndWrapper window = new AxExpressWorkbenchControls.AxexwbWndWrapper();
            try {
                // This call comes before Attach, while the wrapper has no control bound, so
                // InvalidActiveXStateException is expected; it is printed and execution carries
                // on.
                project.OpenProject(args[0]);
            }
            catch (System.Windows.Forms.AxHost.InvalidActiveXStateException e) {
                System.Console.WriteLine("before attaching: " + e.GetType().FullName + ": " + e);
            }
            ExpressWorkbenchControls.exwbProject projectControl = new ExpressWorkbenchControls.exwbProject();
            ExpressWorkbenchControls.exwbDataViewer viewerControl = new ExpressWorkbenchControls.exwbDataViewer();
            ExpressWorkbenchControls.exwbWndWrapper windowControl = new ExpressWorkbenchControls.exwbWndWrapper();
            Attach(project, projectControl);
            Attach(viewer, viewerControl);
            Attach(window, windowControl);
            
            project.OpenProject(args[0]);
            project.ViewProjectConfiguration(1);
            project.ViewStepConfiguration(0, "Start", 1);
            project.SetStepMessage(0, "Start", 0, "Note", "opened " + args[0], 0);
            project.RunOnce(1000);
            project.RunContinuously();
            project.StopExecution(1000);
            project.AbortExecution(0);
            viewer.OpenProject(args[0]);
            viewer.ViewProject();
            viewer.ViewStepConfiguration(0, "Start");
            // Starts at 1 because args[0] is the project file; for example "p.txt Width Count"
            // looks up, copies and views Width, then Count.
            for (int i = 1; (i < args.Length); i = (i + 1)) {
                System.Console.WriteLine(args[i] + " = " + project.GetValueAsText(args[i]));
                project.CopyValue(args[i]);
                viewer.ViewData(args[i]);
            }
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form()) {
                // Reading Handle creates the form's native window; the handle is passed as an int
                // because SwitchTo takes one, and the form is disposed right after.
                window.SwitchTo(form.Handle.ToInt32());
            }
            Print("project control", projectControl);
            Print("data viewer", viewerControl);
            Print("window wrapper", windowControl);
            return 0;
        }
        
        /// <summary>
        /// Does the host's part that Mono can't: AttachInterfaces would bind GetOcx's result to ocx.
        /// </summary>
        private static void Attach(System.Windows.Forms.AxHost wrapper, object control) {
            // Looks the field up on the wrapper's runtime type; must run before any wrapper call
            // that is meant to reach the control.
            wrapper.GetType().GetField("ocx", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(wrapper, control);
        }
        
        private static void Print(string title, ExpressWorkbenchControls.exwbControl control) {
            System.Console.WriteLine(title + " got:");
            foreach (string call in control.Calls) {
                System.Console.WriteLine("  " + call);
            }
        }
    }
}
