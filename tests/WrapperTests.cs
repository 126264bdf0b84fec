using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AxExpressWorkbenchControls;
using ExpressWorkbenchControls;
using Xunit;

public class WrapperTests {
    
    // Binds the stand-in as AttachInterfaces binds GetOcx's result on Windows.
    static void Attach(AxHost wrapper, object control) {
        wrapper.GetType().GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(wrapper, control);
    }
    
    static void AssertGuard(AxHost wrapper, string method, Action call) {
        // Runs the wrapper's nonpublic attach step first, as a host would, so the check below
        // applies after that step with nothing bound.
        typeof(AxHost).GetMethod("AttachInterfaces", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wrapper, null);
        var e = Assert.Throws<AxHost.InvalidActiveXStateException>(call);
        // Checks only that the exception text contains the method name, not its exact wording.
        Assert.Contains(method, e.ToString());
    }
    
    [Fact]
    public void WithNoControlAttachedEachWrapperThrowsNamingTheMethod() {
        var project = new AxexwbProject();
        var viewer = new AxexwbDataViewer();
        var window = new AxexwbWndWrapper();
        AssertGuard(project, "GetValueAsText", () => project.GetValueAsText("Width"));
        AssertGuard(viewer, "ViewData", () => viewer.ViewData("Table"));
        AssertGuard(window, "SwitchTo", () => window.SwitchTo(7));
    }
    
    [Fact]
    public void ProjectCallsReachTheControlAndValuesComeFromTheProjectFile() {
        string file = Path.GetTempFileName();
        // "Count = 3" exercises trimming: "=" sits at index 6, so the key "Count " and the value "
        // 3" trim to "Count" and "3"; Height has no line, so it gives an empty string.
        File.WriteAllText(file, "Width=640\nCount = 3\n");
        var project = new AxexwbProject();
        var control = new exwbProject();
        Attach(project, control);
        project.OpenProject(file);
        Assert.Equal("640", project.GetValueAsText("Width"));
        Assert.Equal("3", project.GetValueAsText("Count"));
        Assert.Equal("", project.GetValueAsText("Height"));
        project.ViewProjectConfiguration(1);
        project.ViewStepConfiguration(2, "Load", 0);
        project.SetStepMessage(3, "Save", 1, "E1", "disk full", 0);
        project.RunOnce(10);
        project.RunContinuously();
        project.StopExecution(20);
        project.AbortExecution(30);
        project.CopyValue("Width");
        Assert.Equal(new[] {
            "OpenProject(" + file + ")", "GetValueAsText(Width)", "GetValueAsText(Count)", "GetValueAsText(Height)",
            "ViewProjectConfiguration(1)", "ViewStepConfiguration(2, Load, 0)", "SetStepMessage(3, Save, 1, E1, disk full, 0)",
            "RunOnce(10)", "RunContinuously()", "StopExecution(20)", "AbortExecution(30)", "CopyValue(Width)" }, control.Calls);
        File.Delete(file);
    }
    
    [Fact]
    public void DataViewerCallsReachTheControl() {
        var viewer = new AxexwbDataViewer();
        var control = new exwbDataViewer();
        Attach(viewer, control);
        viewer.OpenProject("p.txt");
        viewer.ViewProject();
        viewer.ViewStepConfiguration(4, "Filter");
        viewer.ViewData("Table");
        Assert.Equal(new[] { "OpenProject(p.txt)", "ViewProject()", "ViewStepConfiguration(4, Filter)", "ViewData(Table)" }, control.Calls);
    }
    
    [Fact]
    public void WindowWrapperSwitchToReachesTheControl() {
        var window = new AxexwbWndWrapper();
        var control = new exwbWndWrapper();
        Attach(window, control);
        window.SwitchTo(12345);
        Assert.Equal(new[] { "SwitchTo(12345)" }, control.Calls);
    }
}
