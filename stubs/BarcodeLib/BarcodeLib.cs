// Stand-in of the barcode library BarcodeLib (no registry serves it), with only what 002 ITBarcodeSketchedSymbol
// calls: the symbology names and Barcode.Encode, which gives the bars and spaces of a text. The encoding is handed
// on to ZXing.Net; the check characters a symbology name asks for (Mod 43, MSI Mod 10, ITF-14, ISBN) are added
// here. A symbology that ZXing.Net has no writer for is refused with a NotSupportedException.
using System;
using System.Collections.Generic;
using System.Linq;
using ZXing;

namespace BarcodeLib
{
    public enum TYPE
    {
        UNSPECIFIED, UPCA, UPCE, UPC_SUPPLEMENTAL_2DIGIT, UPC_SUPPLEMENTAL_5DIGIT, EAN13, JAN13, EAN8, ITF14, Codabar, PostNet,
        BOOKLAND, CODE11, CODE39, CODE39Extended, CODE39_Mod43, CODE93, LOGMARS, MSI_Mod10, Interleaved2of5, Standard2of5,
        CODE128, CODE128A, CODE128B, CODE128C, TELEPEN, FIM, PHARMACODE
    }

    public class Barcode
    {
        private const string Code39Characters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";

        /// <summary>The last encoded symbol from its first bar to its last: one '1' (bar) or '0' (space) per module.</summary>
        public string EncodedValue { get; private set; } = "";

        /// <summary>Encodes the text in the symbology; a text the symbology can't hold throws.</summary>
        public void Encode(TYPE iType, string StringToEncode)
        {
            string text = StringToEncode;
            string digits = new string(text.Where(char.IsDigit).ToArray());
            var hints = new Dictionary<EncodeHintType, object> { [EncodeHintType.MARGIN] = 0 };
            BarcodeFormat format;
            switch (iType)
            {
                case TYPE.UPCA: format = BarcodeFormat.UPC_A; break;
                case TYPE.UPCE: format = BarcodeFormat.UPC_E; break;
                case TYPE.EAN13:
                case TYPE.JAN13: format = BarcodeFormat.EAN_13; break;
                case TYPE.BOOKLAND:
                    // An ISBN as EAN-13: 978 and the ISBN's first nine digits (an ISBN-13's first twelve); the EAN check digit follows.
                    text = digits.Length >= 12 ? digits.Substring(0, 12) : "978" + digits.Substring(0, Math.Min(9, digits.Length));
                    format = BarcodeFormat.EAN_13;
                    break;
                case TYPE.EAN8: format = BarcodeFormat.EAN_8; break;
                case TYPE.ITF14:
                    if (text.Length == 13) text += Gs1CheckDigit(text);
                    format = BarcodeFormat.ITF;
                    break;
                case TYPE.Interleaved2of5: format = BarcodeFormat.ITF; break;
                case TYPE.Codabar: format = BarcodeFormat.CODABAR; break;
                case TYPE.CODE39:
                case TYPE.CODE39Extended:
                case TYPE.LOGMARS: format = BarcodeFormat.CODE_39; break;
                case TYPE.CODE39_Mod43:
                    if (text.Any(c => Code39Characters.IndexOf(c) < 0)) throw new ArgumentException("Code 39 Mod 43 holds only " + Code39Characters);
                    text += Code39Characters[text.Sum(c => Code39Characters.IndexOf(c)) % 43];
                    format = BarcodeFormat.CODE_39;
                    break;
                case TYPE.CODE93: format = BarcodeFormat.CODE_93; break;
                case TYPE.MSI_Mod10:
                    text += LuhnCheckDigit(text);
                    format = BarcodeFormat.MSI;
                    break;
                case TYPE.CODE128: format = BarcodeFormat.CODE_128; break;
                case TYPE.CODE128A:
                case TYPE.CODE128B:
                case TYPE.CODE128C:
                    hints[EncodeHintType.FORCE_CODE_SET] = iType.ToString().Substring(7);
                    format = BarcodeFormat.CODE_128;
                    break;
                default: throw new NotSupportedException("Encoding " + iType + " is not supported.");
            }
            var symbol = new MultiFormatWriter().encode(text, format, 0, 0, hints);
            EncodedValue = string.Concat(Enumerable.Range(0, symbol.Width).Select(x => symbol[x, 0] ? '1' : '0'));
        }

        /// <summary>The GS1 check digit: the digits weighted 3, 1, 3, ... from the right.</summary>
        private static char Gs1CheckDigit(string digits) => CheckDigit(digits.Reverse().Select((c, i) => (c - '0') * (i % 2 == 0 ? 3 : 1)).Sum());

        /// <summary>MSI's Mod 10 (Luhn) check digit: every other digit from the right doubled, the digits of the products summed.</summary>
        private static char LuhnCheckDigit(string digits) =>
            CheckDigit(digits.Reverse().Select((c, i) => i % 2 == 0 ? (c - '0') * 2 / 10 + (c - '0') * 2 % 10 : c - '0').Sum());

        private static char CheckDigit(int sum) => (char)('0' + (10 - sum % 10) % 10);
    }
}
