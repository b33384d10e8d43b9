// Part of InventorTools.dll: program 002 reads the hidden-string table of this assembly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ITBarcodeSketchedSymbol")]
