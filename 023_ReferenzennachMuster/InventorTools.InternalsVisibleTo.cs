// Part of InventorTools.dll: program 023 reads the hidden-string table and writes its ini file with this assembly's helpers.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ReferenzenNachMuster")]
