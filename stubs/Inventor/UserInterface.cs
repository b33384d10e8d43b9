// Stand-in of Inventor's API (the host program is not rebuilt): the command manager, here only
// its private events, which one add-in posts for another (or for a rule) to read; command buttons;
// the host's file dialog, shown here as a Windows Forms open dialog.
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
    }

    public class ButtonDefinition
    {
        public bool Enabled { get; set; } = true;
    }

    public class FileDialog
    {
        public string FileName { get; set; } = "";
        public string Filter { get; set; } = "";
        public string DialogTitle { get; set; } = "";
        public string InitialDirectory { get; set; } = "";
        /// <summary>When set, a cancelled dialog throws, as the host does.</summary>
        public bool CancelError { get; set; }

        public void ShowOpen()
        {
            using (var dialog = new System.Windows.Forms.OpenFileDialog { FileName = FileName, Filter = Filter, Title = DialogTitle, InitialDirectory = InitialDirectory })
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) FileName = dialog.FileName;
                else if (CancelError) throw new System.Runtime.InteropServices.COMException("Cancelled");
            }
        }
    }
}
