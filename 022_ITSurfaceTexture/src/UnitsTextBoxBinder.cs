using System;
using System.Drawing;
using System.Windows.Forms;
using Inventor;
using Color = System.Drawing.Color;
using TextBox = System.Windows.Forms.TextBox;

/// <summary>
/// Checks the expression in a textbox and converts it to mm
/// </summary>
internal class UnitsTextBoxBinder
{
	private UnitsOfMeasure units;
	/// <summary>
	///Managed textbox
	/// </summary>
	private TextBox textBox;
    /// <summary>
    /// Constructor for UnitsTextBoxBinder
    /// </summary>
    /// <param name="units">Units of measure used for checking and converting</param>
    /// <param name="textBox">Managed textbox</param>
    public UnitsTextBoxBinder(UnitsOfMeasure units, TextBox textBox)
	{
		this.units = units;
		this.textBox = textBox;
		// All three handlers stay attached for the life of the textbox; nothing here detaches
		// them.
		this.textBox.KeyDown += this.TextBox_KeyDown;
		this.textBox.LostFocus += this.TextBox_LostFocus;
		this.textBox.TextChanged += this.TextBox_TextChanged;
	}

    /// <summary>
    /// Checks the text in the textbox
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TextBox_LostFocus(object sender, EventArgs e)
	{
		ValidateInput();
	}

    /// <summary>
    /// After changing the text in textbox this method checks it; Return converts it to mm
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TextBox_TextChanged(object sender, EventArgs e)
	{
		ValidateInput();
	}

    /// <summary>
    /// If the text is valid after pressing return than calculate the value
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TextBox_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return && ValidateInput())
		{
			ConvertToMillimeters();
		}
	}

    /// <summary>
    /// Checks if the text is valid
    /// </summary>
    /// <returns>bool</returns>
    private bool ValidateInput()
	{
		var flag = false;
		if (textBox.Text.Length > 0)
		{
			// The empty string passed as the second argument means no default unit is given to the
			// check.
			if (units.IsExpressionValid(textBox.Text, ""))
			{
				textBox.ForeColor = Color.Black;
				flag = true;
			}
			else
			{
				textBox.ForeColor = Color.Red;
			}
			textBox.BackColor = Color.White;
		}
		else
		{
			// An empty box is flagged by a red background rather than red text, and the method
			// returns false.
			textBox.BackColor = Color.Red;
		}
		return flag;
	}

    /// <summary>
    /// Converts the text into mm
    /// </summary>
    private void ConvertToMillimeters()
	{
		// Setting Text raises TextChanged again, which validates the converted text.
		textBox.Text = units.GetLocaleCorrectedExpression(textBox.Text, "mm");
	}
}
