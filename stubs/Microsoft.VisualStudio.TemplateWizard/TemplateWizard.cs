// Stand-in for Microsoft.VisualStudio.TemplateWizard (Visual Studio's template wizard interfaces) by Microsoft, which no package registry here serves: only what this project calls.
using System;
using System.Collections.Generic;
using EnvDTE;

namespace Microsoft.VisualStudio.TemplateWizard
{
    public enum WizardRunKind
    {
        AsNewProject,
        AsNewItem,
        AsMultiProject
    }

    /// <summary>Callbacks Visual Studio makes on a template wizard while it runs a template.</summary>
    public interface IWizard
    {
        void BeforeOpeningFile(ProjectItem projectItem);
        void ProjectFinishedGenerating(Project project);
        void ProjectItemFinishedGenerating(ProjectItem projectItem);
        void RunFinished();
        void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams);
        bool ShouldAddProjectItem(string filePath);
    }

    public class WizardBackoutException : Exception
    {
        public WizardBackoutException() { }
        public WizardBackoutException(string message) : base(message) { }
    }

    public class WizardCancelledException : Exception
    {
        public WizardCancelledException() { }
        public WizardCancelledException(string message) : base(message) { }
    }
}
