using System;

namespace Belsarex.indFace2x.Core
{
    public static class Tools
    {
        /// <summary>
        /// Verilen string değişkenine istenen sayıda, istenen cins ve tipte karakter ekler
        /// </summary>
        /// <param name="metin">Değiştirilecek string değişken</param>
        /// <param name="length">Eklenecek karakter sayısı</param>
        /// <param name="onMu">Eklenecekyolu: Baştansa true/Sonsa false olarak tanımlanamalı</param>
        /// <param name="eklenecekKarakter">String değişkene eklenecek karakter</param>
        /// <returns>Düzenlenmiş string değişken döner</returns>
        public static string karakterEkle(this string metin, int length, bool onMu, char eklenecekKarakter)
        {
            // A negative length makes the string constructor throw before any padding is done.
            string eklenecek = new string(eklenecekKarakter, length);
            if (onMu)
                {
                    // Padding at the front and then keeping the last length characters both pads
                    // and cuts. For example, "42" with length 5 and '0' gives "00042", and
                    // "123456" with length 3 gives "456", which drops the leading characters.
                    metin = eklenecek + metin;
                    return metin.Substring(metin.Length - length, length);
                }
            else
            {
                // Padding at the end and then keeping the first length characters. For example,
                // "ab" with length 4 and ' ' gives "ab  ", and a longer text keeps only its first
                // length characters.
                metin += eklenecek;
                return metin.Substring(0, length);
            }
        }

        /// <summary>
        /// ,  yada . ile birleştirilmiş değerlerde güvenli bir şekilde tutması için ayırıcıyı bulur ve bunu dönüştürür
        /// </summary>
        /// <param name="number">Dönüştürülecek değer</param>
        /// <returns>Dönüştürülmüş değer döner</returns>
        public static string changeWithDecimalSeperator(string number)
        {
            // Only the first character of the current thread culture's decimal separator is used,
            // so the result depends on the culture in effect when this is called.
            char seperator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            // Both '.' and ',' are mapped to that separator, so input written either way can be
            // parsed in the current culture. For example, " 3.5 " becomes "3,5" under a culture
            // that uses a comma. A null number throws at Trim.
            return number.Trim().Replace('.', seperator).Replace(',', seperator);
        }

        /// <summary> 
        /// Birimler arasında dönüşüm yapar
        /// Birimler aşağıdaki gibidir ve Denkleme sıra ile birimin sıra numarası girilir
        /// numberType==0 ise Birim Mililitre olarak kabul edilir
        /// numberType==1 ise Birim Litre olarak kabul edilir
        /// numberType==2 ise Birim Metreküp olarak kabul edilir
        /// numberType==3 ise Birim Pound olarak kabul edilir
        /// numberType==4 ise Birim Ons olarak kabul edilir
        /// </summary>
        /// <param name="number">Dönüştürülecek Sayı. Birimi altta modüle parametre olarak geçilir</param>
        /// <param name="unitIndex">Dönüştürülecek miktarın Sayısal Birim Indeksi</param>
        /// <param name="convertToWhichUnit">Dönüştürülmek istenen birim.UnitIndex ile aynı birimse birim dönüşümü yapmadan aynı değeri döner</param>
        /// <returns>Birim dönüşümü yapılmış değer dönüyor</returns>
        public static string unitConverter(double number,int unitIndex,int convertToWhichUnit)
        {
            // The outer switch selects the target unit and each inner switch selects the source
            // unit. Dividing by a factor converts source to target: litre to millilitre divides by
            // 0.001, so 2 becomes 2000.
            switch (convertToWhichUnit)
            {
                /* Birim Mililitre */
                case 0:
                    switch (unitIndex)
                    {
                        // Birim: Litre
                        case 1:
                            // Every converted result is rounded to a whole number, with midpoints
                            // rounded away from zero, so any fraction of the target unit is lost.
                            // ToString follows the current culture.
                            return Math.Round(number / 0.001, MidpointRounding.AwayFromZero).ToString();
                        // Birim: Metreküp
                        case 2:
                            return Math.Round(number / 0.000001, MidpointRounding.AwayFromZero).ToString();
                        // Birim: Pound
                        case 3:
                            return Math.Round(number / 0.00220462262, MidpointRounding.AwayFromZero).ToString();
                        // Birim: Ons
                        case 4:
                            return Math.Round(number / 0.0352739619, MidpointRounding.AwayFromZero).ToString();
                        // When the source equals the target or its index is unknown, the value is
                        // returned unchanged and unrounded.
                        default:
                            return number.ToString();
                    }
                /* Birim Litre */
                case 1:
                    switch (unitIndex)
                    {
                        // Birim: Mililitre
                        case 0:
                            return Math.Round(number / 1000, MidpointRounding.AwayFromZero).ToString();
                        // Birim: Metreküp
                        case 2:
                            return Math.Round(number / 0.001, MidpointRounding.AwayFromZero).ToString();
                        // Birim: Pound
                        case 3:
                            return Math.Round(number / 2.204622622, MidpointRounding.AwayFromZero).ToString();
                        // Birim: Ons
                        case 4:
                            return Math.Round(number / 35.2739619495804, MidpointRounding.AwayFromZero).ToString();
                        default:
                            return number.ToString();
                    }
                /* Birim MetreKüp */
                case 2:
                    switch (unitIndex)
                    {
                        // Birim: Mililitre
                        case 0:
                            return Math.Round(number / 1000000, MidpointRounding.AwayFromZero).ToString();
                        // Birim: Litre
                        case 1:
                            return Math.Round(number / 1000, MidpointRounding.AwayFromZero).ToString();
                        // Birim: Pound
                        case 3:
                            return Math.Round(number / 2204.622622, MidpointRounding.AwayFromZero).ToString();
                        // Birim: Ons
                        case 4:
                            return Math.Round(number / 35273.9619495804, MidpointRounding.AwayFromZero).ToString();
                        default:
                            return number.ToString();
                    }
                /* Birim Pound */
                case 3:
                    switch (unitIndex)
                    {
                        // Birim: Mililitre
                        case 0:
                            return Math.Round(number / 453.59237, MidpointRounding.AwayFromZero).ToString();
                        // Birim: Litre
                        case 1:
                            return Math.Round(number / 0.45359237, MidpointRounding.AwayFromZero).ToString();
                        // Birim: Metreküp
                        case 2:
                            return Math.Round(number / 0.00045359237, MidpointRounding.AwayFromZero).ToString();
                        // Birim: Ons
                        case 4:
                            return Math.Round(number / 16, MidpointRounding.AwayFromZero).ToString();
                        default:
                            return number.ToString();
                    }
                /* Birim Ons */
                case 4:
                    switch (unitIndex)
                    {
                        // Birim: Mililitre
                        case 0:
                            return Math.Round(number / 28.3495231, MidpointRounding.AwayFromZero).ToString();
                        // Birim: Litre
                        case 1:
                            return Math.Round(number / 0.0283495231, MidpointRounding.AwayFromZero).ToString();
                        // Birim: Metreküp
                        case 2:
                            return Math.Round(number / 0.0000283495231, MidpointRounding.AwayFromZero).ToString();
                        // Birim: Pound
                        case 3:
                            return Math.Round(number / 0.0625, MidpointRounding.AwayFromZero).ToString();
                        default:
                            return number.ToString();
                    }
            }
            // A target index outside 0 to 4 also returns the value unchanged.
            return number.ToString();
        }

        /// <summary>
        /// Double değer karışıklık olmasın diye, i.Data load amac1r1yla yaz1lm1s basittir
        /// </summary>
        /// <param name="number">Formatlanacak metin</param>
        /// <param name="afterPoint">Ondalık kısmınca kaç sayı gösterilecek</param>
        /// <returns>String değer dönüyor</returns>
        public static string Format(double number, int afterPoint)
        {
            // The number of zeros fixes the digits after the point. With afterPoint 2 the format
            // is "#0.00", so 3.14159 gives "3,14" and 0.5 gives "0,50". With afterPoint 0 the
            // format is "#0.", which prints only the rounded integer with no separator.
            string strInteger = new string('0', afterPoint);
            string format = "#0." + strInteger;
            // Formatting with the invariant culture always produces '.', so replacing it yields a
            // comma whatever the thread culture is.
            return number.ToString(format, System.Globalization.CultureInfo.InvariantCulture).Replace(".", ",");
        }

        /// <summary>
        /// Text içine dosya yolunu okur
        /// </summary>
        /// <param name="filePath">Okunacak dosya yolu</param>
        /// <returns>String olarak dönüş yapar</returns>
        public static string ReadFromFileToText(string filePath)
        {
            // The encoding is detected from a byte order mark, with UTF-8 used otherwise. A
            // missing file or path throws.
            return System.IO.File.ReadAllText(filePath);
        }

        /// <summary>
        /// Yol bilgisi verilad text olarak kaydeder
        /// </summary>
        /// <param name="filePath">Yollanan text şu yola kaydedilecek</param>
        /// <param name="text">Neyin kaydedileceği</param>
        public static void WriteTextToFile(string filePath,string text)
        {
            // Creates the file or overwrites it completely, writing UTF-8 without a byte order
            // mark. The target directory must already exist.
            System.IO.File.WriteAllText(filePath, text);
        }
    }
}
