/*
 * Writes rows of a DataTable into an Inventor document's properties, reading the iPropertyName and
 * iPropertyValue columns. ImportRows either sets an existing property, converting the text to the
 * type of its current value, or adds a new property to the Design Tracking Properties set with a
 * type inferred from the text. ImportLinkedProperties reads iPropertyValue as a second property
 * name and copies the first property's value into it. RemoveProperties deletes Design Tracking
 * properties by name. Lookups go through FindProperty, which compares display names
 * case-insensitively. Conversion failures are appended as lines to an out string rather than
 * thrown.
 */
using System.Reflection;
using System.Reflection.Emit;
using System.Collections.Generic;
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Inventor;
using System.Data;



internal static class PropertyImporter
{
    internal static void ImportRows(Inventor.Document document, System.Data.DataTable table, out string errors)
    {
        errors = "";
        System.Collections.IEnumerator rowEnumerator = table.Rows.GetEnumerator();
        System.Data.DataRow row;
        string propertyName; string propertyValue;
        Inventor.Property property;
        double number = default(double);
        System.DateTime date = default(System.DateTime);
        bool flag = default(bool);
        System.DateTime newDate = default(System.DateTime);
        double newNumber = default(double);
        try
        {
            while (rowEnumerator.MoveNext() == true)
            {
                row = (System.Data.DataRow)rowEnumerator.Current;
                // Rows without a name are skipped entirely. A missing value is treated as empty
                // text.
                if (!(row["iPropertyName"] is System.DBNull))
                {
                    propertyName = (string)row["iPropertyName"];
                    if (row["iPropertyValue"] is System.DBNull) { propertyValue = ""; } else { propertyValue = (string)row["iPropertyValue"]; }
                    // Trimming makes a whitespace-only value count as empty in the checks below.
                    propertyValue = propertyValue.Trim();
                    property = FindProperty(document, propertyName);
                    if (null != property)
                    {
                        // The target type is taken from the runtime type of the current value.
                        // Values of any other type fall through with no change and no error line.
                        if (property.Value is System.String)
                        {
                            property.Value = propertyValue;
                        }
                        else if (property.Value is System.Double)
                        {
                            // Empty text resets a number to 0. Otherwise parsing uses the current
                            // culture.
                            if ((string.IsNullOrEmpty(propertyValue)) == true)
                            { property.Value = 0; }
                            else if ((double.TryParse(propertyValue, out number)) == true)
                            { property.Value = number; }
                            else { errors += (document.DisplayName + " Property " + property.DisplayName + " Value " + propertyValue + "\r\n"); }
                        }
                        else if (property.Value is System.DateTime)
                        {
                            // Empty text resets a date to 1 January 1601 instead of leaving the
                            // old date.
                            if ((string.IsNullOrEmpty(propertyValue)) == true)
                            { property.Value = new DateTime(1601, 01, 01); }
                            else if ((System.DateTime.TryParse(propertyValue, out date)) == true)
                            { property.Value = date; }
                            else
                            {
                                errors += (document.DisplayName + " Property " + property.DisplayName + " Value " + propertyValue + "\r\n");
                            }
                        }
                        else if (property.Value is System.Boolean)
                        {
                            // bool.TryParse only accepts "true" or "false" in any case, so "JA" is
                            // reported as an error here even though it is accepted for new
                            // properties below.
                            if ((string.IsNullOrEmpty(propertyValue)) == true) { property.Value = false; }
                            else if ((bool.TryParse(propertyValue, out flag)) == true)
                            { property.Value = flag; }
                            else { errors += (document.DisplayName + " Property " + property.DisplayName + " Value " + propertyValue + "\r\n"); }
                        }
                    }
                    else
                    {
                        // New properties try date first, then number, then JA/NEIN
                        // (case-insensitive) as true/false, and finally plain text. Text that
                        // parses as both a date and a number is therefore stored as a date.
                        if ((System.DateTime.TryParse(propertyValue, out newDate)) == true)
                        {
                            document.PropertySets["Design Tracking Properties"].Add(newDate, propertyName, System.Type.Missing);
                        }
                        else if ((double.TryParse(propertyValue, out newNumber)) == true)
                        { document.PropertySets["Design Tracking Properties"].Add(newNumber, propertyName, System.Type.Missing); }
                        else if (("JA" == propertyValue.ToUpper()))
                        { document.PropertySets["Design Tracking Properties"].Add(true, propertyName, System.Type.Missing); }
                        else if (("NEIN" == propertyValue.ToUpper()))
                        { document.PropertySets["Design Tracking Properties"].Add(false, propertyName, System.Type.Missing); }
                        else { document.PropertySets["Design Tracking Properties"].Add(propertyValue, propertyName, System.Type.Missing); }
                    }
                }
            }
        }
        finally
        {
            // The enumerator is disposed even when a cast or a property assignment throws partway
            // through the table.
            System.IDisposable disposable = rowEnumerator as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

    }
    /// <summary>
    /// Searches every property set in enumeration order and returns the first property whose
    /// display name matches, ignoring case. Returns null when none matches.
    /// </summary>
    private static Inventor.Property FindProperty(Inventor.Document document, string name)
    {
        System.Collections.IEnumerator setEnumerator = document.PropertySets.GetEnumerator();
        System.Collections.IEnumerator propertyEnumerator;
        Inventor.Property property;
        System.IDisposable disposable;
        try
        {
            while (setEnumerator.MoveNext() == true)
            {
                propertyEnumerator = ((Inventor.PropertySet)setEnumerator.Current).GetEnumerator();
                // Returning from inside the inner loop still runs both finally blocks, so both
                // enumerators are disposed.
                try { while (propertyEnumerator.MoveNext() == true) { property = (Inventor.Property)propertyEnumerator.Current; if (name.ToUpper() == property.DisplayName.ToUpper()) { return property; } } }
                finally { disposable = propertyEnumerator as System.IDisposable; if (disposable != null) { disposable.Dispose(); } }
            }
        }
        finally
        {
            disposable = setEnumerator as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
        return (Inventor.Property)null;
    }
    /// <summary>
    /// Here iPropertyValue holds a target property name, not a value. Rows with either name null or
    /// empty are ignored, as are rows whose source property is not found, and neither adds an error
    /// line.
    /// </summary>
    internal static void ImportLinkedProperties(Inventor.Document document, System.Data.DataTable table, out string errors)
    {
        string sourceName; string targetName; errors = ""; System.Collections.IEnumerator rowEnumerator = table.Rows.GetEnumerator();
        System.Data.DataRow row; Inventor.Property sourceProperty, targetProperty; System.IDisposable disposable;
        try
        {
            while (rowEnumerator.MoveNext() == true) { row = (System.Data.DataRow)rowEnumerator.Current; if ((((row["iPropertyName"] is System.DBNull) == false) && ((row["iPropertyValue"] is System.DBNull) == false)) == true)
                {
                    sourceName = (string)row["iPropertyName"]; targetName = (string)row["iPropertyValue"]; if (string.IsNullOrEmpty(sourceName) == false && string.IsNullOrEmpty(targetName) == false)
                    {
                        sourceProperty = PropertyImporter.FindProperty(document, sourceName); targetProperty = PropertyImporter.FindProperty(document, targetName); if (null != sourceProperty)
                        {
                            // The value is copied only when it differs. When source and target
                            // already hold equal values, a line naming both properties is added to
                            // errors instead.
                            if (null != targetProperty) { if (System.Object.Equals(targetProperty.Value, sourceProperty.Value) == false) { targetProperty.Value = sourceProperty.Value; } else { errors += (document.DisplayName + " Property " + sourceProperty.DisplayName + " Value " + targetProperty.DisplayName + "\r\n"); } }
                            else
                            { document.PropertySets["Design Tracking Properties"].Add(sourceProperty.Value, (targetName), System.Type.Missing); }
                        }
                    }
                }
            }
        }
        finally
        {
            disposable = rowEnumerator as System.IDisposable; if (disposable != null) { disposable.Dispose(); }
        }

    }
    /// <summary>
    /// Only the Design Tracking Properties set is searched. Null or empty entries in names are
    /// skipped, and matching ignores case.
    /// </summary>
    internal static void RemoveProperties(Inventor.Document document, string[] names)
    {
        string name;
        System.Collections.IEnumerator propertyEnumerator = document.PropertySets["Design Tracking Properties"].GetEnumerator();
        Inventor.Property property; System.IDisposable disposable;
        // Matches are collected first and deleted after the loop, so the set is not changed while
        // it is being enumerated.
        List<Inventor.Property> toDelete = new List<Inventor.Property>();
        try
        {
            while (propertyEnumerator.MoveNext() == true)
            {
                property = (Inventor.Property)propertyEnumerator.Current;
                for (int index = 0; index < names.Length; index++)
                {
                    name = names[index];
                    if (string.IsNullOrEmpty(name) == false)
                    {
                        // The break stops at the first matching name, so a property is queued only
                        // once even if names contains it several times.
                        if (property.DisplayName.ToUpper() == name.ToUpper()) { toDelete.Add(property); break; }
                    }
                }
            }
            foreach (Inventor.Property deleted in toDelete) { deleted.Delete(); }
        }
        finally { disposable = propertyEnumerator as System.IDisposable; if (disposable != null) { disposable.Dispose(); } }
    }
}
