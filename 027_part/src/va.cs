/*
 * Holders for a binary tree: nodes flagged IsLeaf carry a 16-bit Symbol, others link Left and
 * Right children; NodePair holds two nodes.
 */
using System.Resources;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters;
using Syncfusion.Licensing;
using LicenceApiClient;

sealed class HuffmanNode
{

    internal bool IsLeaf;

    internal ushort Symbol;

    internal HuffmanNode Left;

    internal HuffmanNode Right;

}

sealed class NodePair
{

    internal HuffmanNode First;

    internal HuffmanNode Second;

}
