// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.IO;

namespace VALNEVIK.Huxley.RF.Core.Presentation.Services
{
    public static class RFApplicationService
    {
        /// <summary>
        /// The folder on this machine that holds the customised forms saved as files.
        /// </summary>
        public static string LocalMachineCustomFormsPath { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Huxley", "CustomForms");
    }
}
