// Stand-in for the Azuki library's encoding analyzer (Sgry.EncodingAnalyzer).
using System.Text;

namespace Sgry
{
    /// <summary>バイト列の文字コードを推定する</summary>
    public static class EncodingAnalyzer
    {
        /// <summary>
        /// BOM（UTF-8、UTF-16 LE/BE）、BOM なし UTF-8、ISO-2022-JP、EUC-JP と Shift_JIS を見分ける。
        /// 判別できなければ null。
        /// </summary>
        public static Encoding Analyze(byte[] data, out bool withBom)
        {
            withBom = true;
            if (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF) return Encoding.UTF8;
            if (data.Length >= 2 && data[0] == 0xFF && data[1] == 0xFE) return Encoding.Unicode;
            if (data.Length >= 2 && data[0] == 0xFE && data[1] == 0xFF) return Encoding.BigEndianUnicode;
            withBom = false;

            bool ascii = true;
            for (int i = 0; i < data.Length; i++)
            {
                // ESC $ B / ESC $ @ / ESC ( J などのエスケープ
                if (data[i] == 0x1B && i + 2 < data.Length && (data[i + 1] == '$' || data[i + 1] == '('))
                {
                    return Encoding.GetEncoding("iso-2022-jp");
                }
                if (data[i] >= 0x80) ascii = false;
            }
            if (ascii) return null;
            if (IsUtf8(data)) return Encoding.UTF8;

            // 両方として読めるときは EUC-JP（Shift_JIS で読めるのは半角カナの並びだけ）
            if (IsEucJp(data)) return Encoding.GetEncoding("euc-jp");
            if (IsShiftJis(data)) return Encoding.GetEncoding("shift_jis");
            return null;
        }

        private static bool IsEucJp(byte[] data)
        {
            for (int i = 0; i < data.Length; i++)
            {
                byte b = data[i];
                if (b < 0x80) continue;
                int length = b == 0x8F ? 3 : 2;
                if (b != 0x8E && b != 0x8F && (b < 0xA1 || b > 0xFE)) return false;
                for (int k = 1; k < length; k++)
                {
                    if (i + k >= data.Length) return true;
                    if (data[i + k] < 0xA1 || data[i + k] > 0xFE) return false;
                }
                i += length - 1;
            }
            return true;
        }

        private static bool IsShiftJis(byte[] data)
        {
            for (int i = 0; i < data.Length; i++)
            {
                byte b = data[i];
                if (b < 0x80 || (b >= 0xA1 && b <= 0xDF)) continue;
                if (!((b >= 0x81 && b <= 0x9F) || (b >= 0xE0 && b <= 0xFC))) return false;
                if (i + 1 >= data.Length) return true;
                byte c = data[++i];
                if (c < 0x40 || c > 0xFC || c == 0x7F) return false;
            }
            return true;
        }

        private static bool IsUtf8(byte[] data)
        {
            for (int i = 0; i < data.Length;)
            {
                byte b = data[i];
                int follow = b < 0x80 ? 0 : (b & 0xE0) == 0xC0 ? 1 : (b & 0xF0) == 0xE0 ? 2 : (b & 0xF8) == 0xF0 ? 3 : -1;
                if (follow < 0) return false;
                for (int k = 1; k <= follow; k++)
                {
                    // 末尾で切れた文字は許す
                    if (i + k >= data.Length) return true;
                    if ((data[i + k] & 0xC0) != 0x80) return false;
                }
                i += follow + 1;
            }
            return true;
        }
    }
}
