namespace InventorTools
{
    public static class VBDocumentExtension
    {
        /// <summary>
        /// Deletes the attribute sets of that name from the document and its objects; an empty name deletes them all.
        /// </summary>
        public static void DeleteAttributes(Inventor.Document oDoc, string AttributeSetName)
        {
            foreach (Inventor.AttributeSet oSet in oDoc.AttributeManager.FindAttributeSets(AttributeSetName == "" ? "*" : AttributeSetName))
            {
                oSet.Delete();
            }
        }
    }
}
