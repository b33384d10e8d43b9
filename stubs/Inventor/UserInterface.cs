// Stand-in of Inventor's API (the host program is not rebuilt): the command manager (its private
// events, which one add-in posts for another (or for a rule) to read, and interactive picks),
// command buttons, and the host's file dialog (WinForms' own dialogs).
using System;
using System.Collections.Generic;

namespace Inventor
{
    public class CommandManager
    {
        private readonly Queue<KeyValuePair<PrivateEventTypeEnum, object>> privateEvents = new Queue<KeyValuePair<PrivateEventTypeEnum, object>>();
        public void PostPrivateEvent(PrivateEventTypeEnum EventType, object EventData) =>
            privateEvents.Enqueue(new KeyValuePair<PrivateEventTypeEnum, object>(EventType, EventData));
        /// <summary>Reads the oldest posted event without taking it from the queue; none gives (0, null).</summary>
        public void PeekPrivateEvent(out PrivateEventTypeEnum EventType, out object EventData)
        {
            var e = privateEvents.Count > 0 ? privateEvents.Peek() : default(KeyValuePair<PrivateEventTypeEnum, object>);
            EventType = e.Key;
            EventData = e.Value;
        }

        /// <summary>Host side: answers a pick as the user would (the picked object, or null when the user cancels).</summary>
        public Func<SelectionFilterEnum, string, object> PickHandler { get; set; }
        public object Pick(SelectionFilterEnum filter, string prompt) => PickHandler?.Invoke(filter, prompt);
    }

    public class ButtonDefinition
    {
        public bool Enabled { get; set; } = true;
    }

    /// <summary>The host's file dialog, shown as WinForms' open or save dialog. With CancelError
    /// set, cancelling throws as the host does.</summary>
    public class FileDialog
    {
        public string DialogTitle { get; set; } = "";
        public string InitialDirectory { get; set; } = "";
        public string Filter { get; set; } = "";
        public string FileName { get; set; } = "";
        public bool CancelError { get; set; }
        public void ShowOpen() => Show(new System.Windows.Forms.OpenFileDialog());
        public void ShowSave() => Show(new System.Windows.Forms.SaveFileDialog());

        private void Show(System.Windows.Forms.FileDialog dialog)
        {
            using (dialog)
            {
                dialog.Title = DialogTitle;
                dialog.InitialDirectory = InitialDirectory;
                dialog.Filter = Filter;
                dialog.FileName = FileName;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) FileName = dialog.FileName;
                else if (CancelError) throw new System.Runtime.InteropServices.COMException("The user cancelled the dialog.");
            }
        }
    }
}
