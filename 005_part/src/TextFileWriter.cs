/*
 * Writes a string to a text file and returns whether it was written: it appends to an existing
 * file when asked, otherwise it deletes and recreates the file. A failed delete shows a message
 * box and returns false.
 */
using System.IO;
using System.Windows.Forms;

internal class TextFileWriter
{
    public bool WriteTextFile(string path, string text, bool append)
    {
        var result = false;
        // When the file is missing, the append flag plays no part and the file is simply created
        // below.
        if (File.Exists(path))
        {
            if (append)
            {
                using (var writer = File.AppendText(path))
                {
                    writer.Write(text);
                    writer.Flush();
                    writer.Close();
                    // Set only after the write and flush return; an exception while writing leaves
                    // this method instead of returning false.
                    result = true;
                }
                return result;
            }

            if (!File.Exists(path))
            {
                return result;
            }

            try
            {
                File.Delete(path);
            }
            catch
            {
                MessageBox.Show("Error cleaning up is required" + "\n" + path + "\n\nMessage from OS.", "Error in 810 delete file", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                // Here the result is still false, so the caller sees the failure.
                return result;
            }

            using (var writer = File.CreateText(path))
            {
                writer.Write(text);
                writer.Flush();
                writer.Close();
                result = true;
            }
            return result;
        }

        using (var writer = File.CreateText(path))
        {
            writer.Write(text);
            writer.Flush();
            writer.Close();
            result = true;
        }
        return result;
    }
}
