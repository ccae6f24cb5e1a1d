/*
 * Names the locale codes passed to the COM reporting model, such as the locale argument of
 * ISCRField's LongName indexer. The values follow the Windows locale identifier layout: the
 * primary language sits in the low ten bits and the sublanguage in the bits above them. Several
 * names share one value.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System.Runtime.InteropServices;

    public enum CeLocale
    {
        /// <summary>
        /// Regional members keep a language's low ten bits and differ only above them: Afrikaans
        /// 0x436 has language part 0x36 and sublanguage 0x436 &gt;&gt; 10 = 1.
        /// </summary>
        ceLocaleAfrikaans = 0x436,
        ceLocaleAlbanian = 0x41c,
        /// <summary>
        /// ArabicAlgeria 0x1401 and ArabicEgypt 0xc01 both keep language part 0x01, with
        /// sublanguages 0x1401 &gt;&gt; 10 = 5 and 0xc01 &gt;&gt; 10 = 3.
        /// </summary>
        ceLocaleArabicAlgeria = 0x1401,
        ceLocaleArabicBahrain = 0x3c01,
        ceLocaleArabicEgypt = 0xc01,
        ceLocaleArabicIraq = 0x801,
        ceLocaleArabicJordan = 0x2c01,
        ceLocaleArabicKuwait = 0x3401,
        ceLocaleArabicLebanon = 0x3001,
        ceLocaleArabicLibya = 0x1001,
        ceLocaleArabicMorocco = 0x1801,
        ceLocaleArabicOman = 0x2001,
        ceLocaleArabicQatar = 0x4001,
        ceLocaleArabicSaudiArabia = 0x401,
        ceLocaleArabicSyria = 0x2801,
        ceLocaleArabicTunisia = 0x1c01,
        ceLocaleArabicUAE = 0x3801,
        ceLocaleArabicYemen = 0x2401,
        ceLocaleArmenian = 0x42b,
        ceLocaleAzerbaijani = 0x42c,
        ceLocaleBasque = 0x42d,
        ceLocaleBelarusian = 0x423,
        ceLocaleBengali = 0x445,
        ceLocaleBosnian = 0x141a,
        ceLocaleBulgarian = 0x402,
        ceLocaleCatalan = 0x403,
        ceLocaleChineseHongKong = 0xc04,
        ceLocaleChineseMacao = 0x1404,
        ceLocaleChinesePRChina = 0x804,
        ceLocaleChineseSingapore = 0x1004,
        ceLocaleChineseTaiwanRegion = 0x404,
        ceLocaleCroatian = 0x41a,
        ceLocaleCzech = 0x405,
        ceLocaleDanish = 0x406,
        ceLocaleDutchBelgium = 0x813,
        ceLocaleDutchNetherlands = 0x413,
        /// <summary>
        /// ceLocaleEnglish and ceLocaleEnglishUS are both 0x409, so ToString or Enum.GetName on
        /// 0x409 may return either name; compare values, not names.
        /// </summary>
        ceLocaleEnglish = 0x409,
        ceLocaleEnglishAustralia = 0xc09,
        ceLocaleEnglishBelize = 0x2809,
        ceLocaleEnglishCanada = 0x1009,
        ceLocaleEnglishCaribbean = 0x2409,
        ceLocaleEnglishIreland = 0x1809,
        ceLocaleEnglishJamaica = 0x2009,
        ceLocaleEnglishNewZealand = 0x1409,
        ceLocaleEnglishPhilippines = 0x3409,
        ceLocaleEnglishSouthAfrica = 0x1c09,
        ceLocaleEnglishTrinidad = 0x2c09,
        /// <summary>
        /// EnglishUK 0x809 shares language part 0x09 with 0x409 and has sublanguage 0x809 &gt;&gt;
        /// 10 = 2.
        /// </summary>
        ceLocaleEnglishUK = 0x809,
        ceLocaleEnglishUS = 0x409,
        ceLocaleEnglishZimbabwe = 0x3009,
        ceLocaleEstonian = 0x425,
        ceLocaleFaroese = 0x438,
        ceLocaleFinnish = 0x40b,
        ceLocaleFrench = 0x40c,
        ceLocaleFrenchBelgium = 0x80c,
        ceLocaleFrenchCanada = 0xc0c,
        ceLocaleFrenchLuxembourg = 0x140c,
        ceLocaleFrenchMonaco = 0x180c,
        ceLocaleFrenchSwitzerland = 0x100c,
        ceLocaleGallegan = 0x456,
        ceLocaleGeorgian = 0x437,
        ceLocaleGerman = 0x407,
        ceLocaleGermanAustria = 0xc07,
        ceLocaleGermanLiechtenstein = 0x1407,
        ceLocaleGermanLuxembourg = 0x1007,
        ceLocaleGermanSwitzerland = 0x807,
        ceLocaleGreek = 0x408,
        ceLocaleGujarati = 0x447,
        ceLocaleHebrew = 0x40d,
        ceLocaleHindi = 0x439,
        ceLocaleHungarian = 0x40e,
        ceLocaleIcelandic = 0x40f,
        ceLocaleIndonesian = 0x421,
        ceLocaleItalian = 0x410,
        ceLocaleItalianSwitzerland = 0x810,
        ceLocaleJapanese = 0x411,
        ceLocaleKannada = 0x44b,
        ceLocaleKazakh = 0x43f,
        ceLocaleKonkani = 0x457,
        ceLocaleKorean = 0x412,
        ceLocaleLatvian = 0x426,
        ceLocaleLithuanian = 0x427,
        ceLocaleMacedonian = 0x42f,
        /// <summary>
        /// Malay 0x3e holds only the language part, with no sublanguage bits, unlike MalayMalaysia
        /// 0x43e and MalayBrunei 0x83e.
        /// </summary>
        ceLocaleMalay = 0x3e,
        ceLocaleMalayalam = 0x44c,
        ceLocaleMalayBrunei = 0x83e,
        ceLocaleMalayMalaysia = 0x43e,
        ceLocaleMaltese = 0x43a,
        ceLocaleMarathi = 0x44e,
        ceLocaleMongolian = 0x450,
        /// <summary>
        /// Neutral is 0, so it is also the value of an unassigned CeLocale field or of
        /// default(CeLocale).
        /// </summary>
        ceLocaleNeutral = 0,
        /// <summary>
        /// Norwegian is written in decimal: 20 equals 0x14, the language part shared by
        /// NorwegianBokmal 0x414 and NorwegianNynorsk 0x814.
        /// </summary>
        ceLocaleNorwegian = 20,
        ceLocaleNorwegianBokmal = 0x414,
        ceLocaleNorwegianNynorsk = 0x814,
        ceLocalePersian = 0x429,
        ceLocalePolish = 0x415,
        ceLocalePortuguese = 0x816,
        ceLocalePortugueseBrazilian = 0x416,
        ceLocalePunjabi = 0x446,
        ceLocaleRomanian = 0x418,
        ceLocaleRussian = 0x419,
        ceLocaleRussianMoldova = 0x819,
        ceLocaleSami = 0x43b,
        ceLocaleSerbian = 0x81a,
        ceLocaleSerbianBosnia = 0x181a,
        ceLocaleSlovak = 0x41b,
        ceLocaleSlovenian = 0x424,
        ceLocaleSpanish = 0x40a,
        ceLocaleSpanishArgentina = 0x2c0a,
        ceLocaleSpanishBolivia = 0x400a,
        ceLocaleSpanishChile = 0x340a,
        ceLocaleSpanishColombia = 0x240a,
        ceLocaleSpanishCostaRica = 0x140a,
        ceLocaleSpanishDominicanRepublic = 0x1c0a,
        ceLocaleSpanishEcuador = 0x300a,
        ceLocaleSpanishElSalvador = 0x440a,
        ceLocaleSpanishGuatemala = 0x100a,
        ceLocaleSpanishHonduras = 0x480a,
        ceLocaleSpanishMexico = 0x80a,
        ceLocaleSpanishModern = 0xc0a,
        ceLocaleSpanishNicaragua = 0x4c0a,
        ceLocaleSpanishPanama = 0x180a,
        ceLocaleSpanishParaguay = 0x3c0a,
        ceLocaleSpanishPeru = 0x280a,
        ceLocaleSpanishPuertoRico = 0x500a,
        ceLocaleSpanishUruguay = 0x380a,
        ceLocaleSpanishVenezuela = 0x200a,
        ceLocaleSwahili = 0x441,
        /// <summary>
        /// Swedish 0x1d is again a bare language part; SwedishSweden 0x41d and SwedishFinland 0x81d
        /// add sublanguages 1 and 2.
        /// </summary>
        ceLocaleSwedish = 0x1d,
        ceLocaleSwedishFinland = 0x81d,
        ceLocaleSwedishSweden = 0x41d,
        ceLocaleSyriac = 0x45a,
        /// <summary>
        /// SystemDefault 0x800 and UserDefault 0x400 carry language part 0 with sublanguages 2 and
        /// 1, so neither names a specific language.
        /// </summary>
        ceLocaleSystemDefault = 0x800,
        ceLocaleTamil = 0x449,
        ceLocaleTelugu = 0x44a,
        ceLocaleThai = 0x41e,
        ceLocaleTswana = 0x432,
        ceLocaleTurkish = 0x41f,
        ceLocaleUkrainian = 0x422,
        /// <summary>
        /// UserDefault 0x400 is the default locale argument of ISCRField's LongName indexer.
        /// </summary>
        ceLocaleUserDefault = 0x400,
        ceLocaleUzbek = 0x443,
        ceLocaleVietnamese = 0x42a,
        ceLocaleWelsh = 0x452,
        ceLocaleXhosa = 0x434,
        ceLocaleZulu = 0x435
    }
}
