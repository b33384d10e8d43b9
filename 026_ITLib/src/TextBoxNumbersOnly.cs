/*
 * Limits a WinForms text box to numeric keys and a maximum length by handling its KeyPress event.
 * The handler is attached only when intOnly is true; otherwise the box is left as it is.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public class TextBoxNumbersOnly
{
    private TextBox targetTxtBox;
    private bool intOnly;
    /// <summary>
    /// Maximum number of characters the box may hold.
    /// </summary>
    private int digits;
    public TextBoxNumbersOnly(TextBox textBox, bool intOnly, int digits)
    {
        this.targetTxtBox = textBox;
        this.intOnly = intOnly;
        this.digits = digits;

        if (intOnly)
        {
            targetTxtBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);
        }
    }
    private void textBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // When the box is full and a digit is typed, the selection or the character after the cursor
        // is removed first, so the typed digit overwrites it.
        if (targetTxtBox.Text.Length == digits && Char.IsNumber(e.KeyChar))
        {
            int cursorPosition = targetTxtBox.SelectionStart;
            int selectionLength = targetTxtBox.SelectionLength;
            if (selectionLength == 0)
            {
                selectionLength++;
                // At the end of the text there is no character after the cursor, so nothing is
                // removed, and the length check below then blocks the key.
                if (targetTxtBox.SelectionStart + selectionLength > targetTxtBox.Text.Length)
                    selectionLength--;
            }
            targetTxtBox.Text = targetTxtBox.Text.Remove(targetTxtBox.SelectionStart, selectionLength);
            targetTxtBox.SelectionStart = cursorPosition;
        }

        bool keyIsNumberOrControl = Char.IsNumber(e.KeyChar) ||
                              Char.IsControl(e.KeyChar);

        if (keyIsNumberOrControl == false)
        {
            e.Handled = true;    // Consume this invalid key
            return;
        }
        if (e.KeyChar == (char)Keys.Back)
            return;
        // Example with digits=3 and "123", cursor after the 1: typing 9 removed the 2 above, so
        // the length is now 2 and the 9 goes in, giving "193". Once the box is full, control keys
        // other than backspace are blocked too.
        if (targetTxtBox.Text.Length >= digits)
            e.Handled = true;
    }
}
