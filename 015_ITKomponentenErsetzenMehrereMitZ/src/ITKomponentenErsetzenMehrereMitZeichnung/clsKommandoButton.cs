namespace ITKomponentenErsetzenMehrereMitZeichnung
{
    /// <summary>
    /// The command's button in Inventor: off while the form is open, so that the command is not started twice.
    /// </summary>
    internal static class clsKommandoButton
    {
        /// <summary>Switches the button on or off; without a button there is nothing to do.</summary>
        public static void ButtonRedefine(Inventor.ButtonDefinition oButton, bool bAktiv)
        {
            if (oButton != null)
            {
                oButton.Enabled = bAktiv;
            }
        }
    }
}
