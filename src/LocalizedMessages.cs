/*
 * Holds the program's user-facing texts as one static two-level lookup table. The outer dictionary
 * is keyed by message identifiers, and each of its values is an inner dictionary from a language
 * code (ES, VAL, GAL, EU, EN) to the text for that language. The identifiers are string constants
 * whose values are the same text as their own names, so callers pass a constant instead of typing
 * the key. Two static methods read the table. One takes the language from
 * GameState.Instance.Language, and the other takes it as an argument and treats "CAT" as "VAL".
 * Both return string.Empty when the key or the language column is absent, so an unknown key yields
 * empty text rather than an exception.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Holds no instance state: every member is either a const or static, so the class is used only
/// through its type name. Reading one of the const fields does not run the static initializer,
/// because the C# compiler copies a const value into each caller. The table is built only on first
/// use of dictLocalizedMessages or of either method. For the same reason, changing a constant's
/// value only reaches code in another assembly once that assembly is rebuilt.
/// </summary>
public class LocalizedMessages {
	/// <summary>
	/// Each constant's value is exactly its own name, for example kImagenes is "kImagenes". The
	/// table below uses these constants as its outer keys, so a row and the identifier callers pass
	/// stay matched as long as the row is written with the constant and not with a literal. Keys
	/// are compared case-sensitively and ordinally, so "kimagenes" would not find this row.
	/// </summary>
	public const string kImagenes = "kImagenes";
	public const string kConoceLibros = "kConoceLibros";
	public const string kInfo = "kInfo";
	public const string kAnyo = "kAnyo";
	/// <summary>
	/// kAnyo and kAnyos are separate keys for the singular and plural forms. Choosing between them
	/// is left to the caller, because neither lookup method takes a count. For example, in ES,
	/// kAnyo gives "año" and kAnyos gives "años".
	/// </summary>
	public const string kAnyos = "kAnyos";
	public const string kLevel = "kLevel";
	public const string kMimos = "kMimos";
	public const string kInteractivos = "kInteractivos";
	public const string kVideoCuentos = "kVideoCuentos";
	public const string kCanciones = "kCanciones";
	public const string kHabitos = "kHabitos";
	public const string kBits = "kBits";
	/// <summary>
	/// A worked lookup: getLocalizedMessageForKeyAndLanguage(kCancelar, "CAT") first rewrites "CAT"
	/// to "VAL", then finds this key's row and returns "Fet". The same call with "ES" returns
	/// "Terminar".
	/// </summary>
	public const string kCancelar = "kCancelar";
	public const string kVideos = "kVideos";
	/// <summary>
	/// kBorrarVideos and kBorrarVideo are distinct keys with distinct rows, even though their VAL
	/// texts are identical ("Esborra el vídeo"). Only the outer keys must be unique; equal texts
	/// under different keys are allowed and cause no conflict.
	/// </summary>
	public const string kBorrarVideos = "kBorrarVideos";
	public const string kBorrarVideo = "kBorrarVideo";
	public const string kVideosInfo = "kVideosInfo";
	public const string kDescargarVideos = "kDescargarVideos";
	/// <summary>
	/// The video title keys come in two series of six, 1_1 to 1_6 and 2_1 to 2_6, and each has a
	/// row in the table. The series and index are part of the key string itself. A caller that
	/// builds a key by joining text must produce it exactly: "kVideoTitle" + 2 + "_" + 3 gives
	/// "kVideoTitle2_3", and a zero-padded or space-separated form would find no row and yield
	/// string.Empty.
	/// </summary>
	public const string kVideoTitle1_1 = "kVideoTitle1_1";
	public const string kVideoTitle1_2 = "kVideoTitle1_2";
	public const string kVideoTitle1_3 = "kVideoTitle1_3";
	public const string kVideoTitle1_4 = "kVideoTitle1_4";
	public const string kVideoTitle1_5 = "kVideoTitle1_5";
	public const string kVideoTitle1_6 = "kVideoTitle1_6";
	public const string kVideoTitle2_1 = "kVideoTitle2_1";
	public const string kVideoTitle2_2 = "kVideoTitle2_2";
	public const string kVideoTitle2_3 = "kVideoTitle2_3";
	public const string kVideoTitle2_4 = "kVideoTitle2_4";
	public const string kVideoTitle2_5 = "kVideoTitle2_5";
	public const string kVideoTitle2_6 = "kVideoTitle2_6";
	/// <summary>
	/// kSinInternet and kSinConexion are two separate messages, each with its own row. Their ES and
	/// VAL texts already end in a full stop, so the returned string is a complete sentence. For
	/// example, in VAL kSinInternet gives "Sense connexió a Internet." and kSinConexion gives
	/// "Sense conexió.".
	/// </summary>
	public const string kSinInternet = "kSinInternet";
	public const string kSinConexion = "kSinConexion";
	/// <summary>
	/// Six keys in two series of three, 1_1 to 1_3 and 2_1 to 2_3. The EN column of these rows
	/// holds English titles: kVideoCuentoTitle2_3 with language "EN" returns "Goldilocks", while
	/// the same key with "ES" returns "Ricitos de Oro".
	/// </summary>
	public const string kVideoCuentoTitle1_1 = "kVideoCuentoTitle1_1";
	public const string kVideoCuentoTitle1_2 = "kVideoCuentoTitle1_2";
	public const string kVideoCuentoTitle1_3 = "kVideoCuentoTitle1_3";
	public const string kVideoCuentoTitle2_1 = "kVideoCuentoTitle2_1";
	public const string kVideoCuentoTitle2_2 = "kVideoCuentoTitle2_2";
	public const string kVideoCuentoTitle2_3 = "kVideoCuentoTitle2_3";
	/// <summary>
	/// kOraciones's row carries the same ES and VAL texts as kCanciones's row ("canciones" and
	/// "cançons"). The lookup matches by key and never by text, so both keys resolve independently,
	/// and editing one row does not change the other.
	/// </summary>
	public const string kOraciones = "kOraciones";
	public const string kReproduccionContinua = "kReproduccionContinua";
	/// <summary>
	/// First song-title series, sixteen keys from 1_1 to 1_16, each with a row. The numeric suffix
	/// is not zero-padded, so "kCancionTitle1_1" and "kCancionTitle1_10" are distinct strings. A
	/// key built as "kCancionTitle1_01" matches neither and returns string.Empty.
	/// </summary>
	public const string kCancionTitle1_1 = "kCancionTitle1_1";
	public const string kCancionTitle1_2 = "kCancionTitle1_2";
	public const string kCancionTitle1_3 = "kCancionTitle1_3";
	public const string kCancionTitle1_4 = "kCancionTitle1_4";
	public const string kCancionTitle1_5 = "kCancionTitle1_5";
	public const string kCancionTitle1_6 = "kCancionTitle1_6";
	public const string kCancionTitle1_7 = "kCancionTitle1_7";
	public const string kCancionTitle1_8 = "kCancionTitle1_8";
	public const string kCancionTitle1_9 = "kCancionTitle1_9";
	public const string kCancionTitle1_10 = "kCancionTitle1_10";
	public const string kCancionTitle1_11 = "kCancionTitle1_11";
	public const string kCancionTitle1_12 = "kCancionTitle1_12";
	public const string kCancionTitle1_13 = "kCancionTitle1_13";
	public const string kCancionTitle1_14 = "kCancionTitle1_14";
	public const string kCancionTitle1_15 = "kCancionTitle1_15";
	public const string kCancionTitle1_16 = "kCancionTitle1_16";
	/// <summary>
	/// Second song-title series, twenty-four keys from 2_1 to 2_24, each with a row. Rows in
	/// different series may carry equal text in one column: for VAL, kCancionTitle1_16 and
	/// kCancionTitle2_24 both return "Moltes felicitats", while their ES texts differ ("Mucha
	/// felicidad" and "Cumpleaños feliz").
	/// </summary>
	public const string kCancionTitle2_1 = "kCancionTitle2_1";
	public const string kCancionTitle2_2 = "kCancionTitle2_2";
	public const string kCancionTitle2_3 = "kCancionTitle2_3";
	public const string kCancionTitle2_4 = "kCancionTitle2_4";
	public const string kCancionTitle2_5 = "kCancionTitle2_5";
	public const string kCancionTitle2_6 = "kCancionTitle2_6";
	public const string kCancionTitle2_7 = "kCancionTitle2_7";
	public const string kCancionTitle2_8 = "kCancionTitle2_8";
	public const string kCancionTitle2_9 = "kCancionTitle2_9";
	public const string kCancionTitle2_10 = "kCancionTitle2_10";
	public const string kCancionTitle2_11 = "kCancionTitle2_11";
	public const string kCancionTitle2_12 = "kCancionTitle2_12";
	public const string kCancionTitle2_13 = "kCancionTitle2_13";
	public const string kCancionTitle2_14 = "kCancionTitle2_14";
	public const string kCancionTitle2_15 = "kCancionTitle2_15";
	public const string kCancionTitle2_16 = "kCancionTitle2_16";
	public const string kCancionTitle2_17 = "kCancionTitle2_17";
	public const string kCancionTitle2_18 = "kCancionTitle2_18";
	public const string kCancionTitle2_19 = "kCancionTitle2_19";
	public const string kCancionTitle2_20 = "kCancionTitle2_20";
	public const string kCancionTitle2_21 = "kCancionTitle2_21";
	public const string kCancionTitle2_22 = "kCancionTitle2_22";
	public const string kCancionTitle2_23 = "kCancionTitle2_23";
	public const string kCancionTitle2_24 = "kCancionTitle2_24";
	public const string kKaraoke = "kKaraoke";
	/// <summary>
	/// First habits-title series, keys kHabitosTitleForAge1_1 to kHabitosTitleForAge1_24. As with
	/// the other series, the number after the underscore is part of the key text, so callers must
	/// pass these constants or build the exact same strings. For example, kHabitosTitleForAge1_3
	/// with "ES" returns "Tengo las manos sucias".
	/// </summary>
	public const string kHabitosTitleForAge1_1 = "kHabitosTitleForAge1_1";
	public const string kHabitosTitleForAge1_2 = "kHabitosTitleForAge1_2";
	public const string kHabitosTitleForAge1_3 = "kHabitosTitleForAge1_3";
	public const string kHabitosTitleForAge1_4 = "kHabitosTitleForAge1_4";
	public const string kHabitosTitleForAge1_5 = "kHabitosTitleForAge1_5";
	public const string kHabitosTitleForAge1_6 = "kHabitosTitleForAge1_6";
	public const string kHabitosTitleForAge1_7 = "kHabitosTitleForAge1_7";
	public const string kHabitosTitleForAge1_8 = "kHabitosTitleForAge1_8";
	public const string kHabitosTitleForAge1_9 = "kHabitosTitleForAge1_9";
	public const string kHabitosTitleForAge1_10 = "kHabitosTitleForAge1_10";
	public const string kHabitosTitleForAge1_11 = "kHabitosTitleForAge1_11";
	public const string kHabitosTitleForAge1_12 = "kHabitosTitleForAge1_12";
	public const string kHabitosTitleForAge1_13 = "kHabitosTitleForAge1_13";
	public const string kHabitosTitleForAge1_14 = "kHabitosTitleForAge1_14";
	public const string kHabitosTitleForAge1_15 = "kHabitosTitleForAge1_15";
	public const string kHabitosTitleForAge1_16 = "kHabitosTitleForAge1_16";
	public const string kHabitosTitleForAge1_17 = "kHabitosTitleForAge1_17";
	public const string kHabitosTitleForAge1_18 = "kHabitosTitleForAge1_18";
	public const string kHabitosTitleForAge1_19 = "kHabitosTitleForAge1_19";
	public const string kHabitosTitleForAge1_20 = "kHabitosTitleForAge1_20";
	public const string kHabitosTitleForAge1_21 = "kHabitosTitleForAge1_21";
	public const string kHabitosTitleForAge1_22 = "kHabitosTitleForAge1_22";
	public const string kHabitosTitleForAge1_23 = "kHabitosTitleForAge1_23";
	public const string kHabitosTitleForAge1_24 = "kHabitosTitleForAge1_24";
	/// <summary>
	/// Second habits-title series, keys kHabitosTitleForAge2_1 to kHabitosTitleForAge2_48, twice as
	/// many as the first series. The "2" after "Age" is not a series index shared with the other
	/// groups, so kHabitosTitleForAge2_1 and kBitsNamesForAge2_1 are unrelated rows that just
	/// happen to share a suffix. For example, kHabitosTitleForAge2_5 with "VAL" returns "Ho sento".
	/// </summary>
	public const string kHabitosTitleForAge2_1 = "kHabitosTitleForAge2_1";
	public const string kHabitosTitleForAge2_2 = "kHabitosTitleForAge2_2";
	public const string kHabitosTitleForAge2_3 = "kHabitosTitleForAge2_3";
	public const string kHabitosTitleForAge2_4 = "kHabitosTitleForAge2_4";
	public const string kHabitosTitleForAge2_5 = "kHabitosTitleForAge2_5";
	public const string kHabitosTitleForAge2_6 = "kHabitosTitleForAge2_6";
	public const string kHabitosTitleForAge2_7 = "kHabitosTitleForAge2_7";
	public const string kHabitosTitleForAge2_8 = "kHabitosTitleForAge2_8";
	public const string kHabitosTitleForAge2_9 = "kHabitosTitleForAge2_9";
	public const string kHabitosTitleForAge2_10 = "kHabitosTitleForAge2_10";
	public const string kHabitosTitleForAge2_11 = "kHabitosTitleForAge2_11";
	public const string kHabitosTitleForAge2_12 = "kHabitosTitleForAge2_12";
	public const string kHabitosTitleForAge2_13 = "kHabitosTitleForAge2_13";
	public const string kHabitosTitleForAge2_14 = "kHabitosTitleForAge2_14";
	public const string kHabitosTitleForAge2_15 = "kHabitosTitleForAge2_15";
	public const string kHabitosTitleForAge2_16 = "kHabitosTitleForAge2_16";
	public const string kHabitosTitleForAge2_17 = "kHabitosTitleForAge2_17";
	public const string kHabitosTitleForAge2_18 = "kHabitosTitleForAge2_18";
	public const string kHabitosTitleForAge2_19 = "kHabitosTitleForAge2_19";
	public const string kHabitosTitleForAge2_20 = "kHabitosTitleForAge2_20";
	public const string kHabitosTitleForAge2_21 = "kHabitosTitleForAge2_21";
	public const string kHabitosTitleForAge2_22 = "kHabitosTitleForAge2_22";
	public const string kHabitosTitleForAge2_23 = "kHabitosTitleForAge2_23";
	public const string kHabitosTitleForAge2_24 = "kHabitosTitleForAge2_24";
	public const string kHabitosTitleForAge2_25 = "kHabitosTitleForAge2_25";
	public const string kHabitosTitleForAge2_26 = "kHabitosTitleForAge2_26";
	public const string kHabitosTitleForAge2_27 = "kHabitosTitleForAge2_27";
	public const string kHabitosTitleForAge2_28 = "kHabitosTitleForAge2_28";
	public const string kHabitosTitleForAge2_29 = "kHabitosTitleForAge2_29";
	public const string kHabitosTitleForAge2_30 = "kHabitosTitleForAge2_30";
	public const string kHabitosTitleForAge2_31 = "kHabitosTitleForAge2_31";
	public const string kHabitosTitleForAge2_32 = "kHabitosTitleForAge2_32";
	public const string kHabitosTitleForAge2_33 = "kHabitosTitleForAge2_33";
	public const string kHabitosTitleForAge2_34 = "kHabitosTitleForAge2_34";
	public const string kHabitosTitleForAge2_35 = "kHabitosTitleForAge2_35";
	public const string kHabitosTitleForAge2_36 = "kHabitosTitleForAge2_36";
	public const string kHabitosTitleForAge2_37 = "kHabitosTitleForAge2_37";
	public const string kHabitosTitleForAge2_38 = "kHabitosTitleForAge2_38";
	public const string kHabitosTitleForAge2_39 = "kHabitosTitleForAge2_39";
	public const string kHabitosTitleForAge2_40 = "kHabitosTitleForAge2_40";
	public const string kHabitosTitleForAge2_41 = "kHabitosTitleForAge2_41";
	public const string kHabitosTitleForAge2_42 = "kHabitosTitleForAge2_42";
	public const string kHabitosTitleForAge2_43 = "kHabitosTitleForAge2_43";
	public const string kHabitosTitleForAge2_44 = "kHabitosTitleForAge2_44";
	public const string kHabitosTitleForAge2_45 = "kHabitosTitleForAge2_45";
	public const string kHabitosTitleForAge2_46 = "kHabitosTitleForAge2_46";
	public const string kHabitosTitleForAge2_47 = "kHabitosTitleForAge2_47";
	public const string kHabitosTitleForAge2_48 = "kHabitosTitleForAge2_48";
	/// <summary>
	/// First series of bits names, twenty-four keys from 1_1 to 1_24, each with a row whose EN
	/// column holds an English word. Traced: kBitsNamesForAge1_16 returns "Perro" for "ES", "Gos"
	/// for "VAL" or "CAT" (through the second method), and "Dog" for "EN".
	/// </summary>
	public const string kBitsNamesForAge1_1 = "kBitsNamesForAge1_1";
	public const string kBitsNamesForAge1_2 = "kBitsNamesForAge1_2";
	public const string kBitsNamesForAge1_3 = "kBitsNamesForAge1_3";
	public const string kBitsNamesForAge1_4 = "kBitsNamesForAge1_4";
	public const string kBitsNamesForAge1_5 = "kBitsNamesForAge1_5";
	public const string kBitsNamesForAge1_6 = "kBitsNamesForAge1_6";
	public const string kBitsNamesForAge1_7 = "kBitsNamesForAge1_7";
	public const string kBitsNamesForAge1_8 = "kBitsNamesForAge1_8";
	public const string kBitsNamesForAge1_9 = "kBitsNamesForAge1_9";
	public const string kBitsNamesForAge1_10 = "kBitsNamesForAge1_10";
	public const string kBitsNamesForAge1_11 = "kBitsNamesForAge1_11";
	public const string kBitsNamesForAge1_12 = "kBitsNamesForAge1_12";
	public const string kBitsNamesForAge1_13 = "kBitsNamesForAge1_13";
	public const string kBitsNamesForAge1_14 = "kBitsNamesForAge1_14";
	public const string kBitsNamesForAge1_15 = "kBitsNamesForAge1_15";
	public const string kBitsNamesForAge1_16 = "kBitsNamesForAge1_16";
	public const string kBitsNamesForAge1_17 = "kBitsNamesForAge1_17";
	public const string kBitsNamesForAge1_18 = "kBitsNamesForAge1_18";
	public const string kBitsNamesForAge1_19 = "kBitsNamesForAge1_19";
	public const string kBitsNamesForAge1_20 = "kBitsNamesForAge1_20";
	public const string kBitsNamesForAge1_21 = "kBitsNamesForAge1_21";
	public const string kBitsNamesForAge1_22 = "kBitsNamesForAge1_22";
	public const string kBitsNamesForAge1_23 = "kBitsNamesForAge1_23";
	public const string kBitsNamesForAge1_24 = "kBitsNamesForAge1_24";
	/// <summary>
	/// Second series of bits names, forty-eight keys from 2_1 to 2_48, each with a row. The same
	/// word may appear in both series under different keys: kBitsNamesForAge1_7 and
	/// kBitsNamesForAge2_1 both give "Pelota" in ES and "Ball" in EN. Because the rows are
	/// separate, editing one leaves the other unchanged.
	/// </summary>
	public const string kBitsNamesForAge2_1 = "kBitsNamesForAge2_1";
	public const string kBitsNamesForAge2_2 = "kBitsNamesForAge2_2";
	public const string kBitsNamesForAge2_3 = "kBitsNamesForAge2_3";
	public const string kBitsNamesForAge2_4 = "kBitsNamesForAge2_4";
	public const string kBitsNamesForAge2_5 = "kBitsNamesForAge2_5";
	public const string kBitsNamesForAge2_6 = "kBitsNamesForAge2_6";
	public const string kBitsNamesForAge2_7 = "kBitsNamesForAge2_7";
	public const string kBitsNamesForAge2_8 = "kBitsNamesForAge2_8";
	public const string kBitsNamesForAge2_9 = "kBitsNamesForAge2_9";
	public const string kBitsNamesForAge2_10 = "kBitsNamesForAge2_10";
	public const string kBitsNamesForAge2_11 = "kBitsNamesForAge2_11";
	public const string kBitsNamesForAge2_12 = "kBitsNamesForAge2_12";
	public const string kBitsNamesForAge2_13 = "kBitsNamesForAge2_13";
	public const string kBitsNamesForAge2_14 = "kBitsNamesForAge2_14";
	public const string kBitsNamesForAge2_15 = "kBitsNamesForAge2_15";
	public const string kBitsNamesForAge2_16 = "kBitsNamesForAge2_16";
	public const string kBitsNamesForAge2_17 = "kBitsNamesForAge2_17";
	public const string kBitsNamesForAge2_18 = "kBitsNamesForAge2_18";
	public const string kBitsNamesForAge2_19 = "kBitsNamesForAge2_19";
	public const string kBitsNamesForAge2_20 = "kBitsNamesForAge2_20";
	public const string kBitsNamesForAge2_21 = "kBitsNamesForAge2_21";
	public const string kBitsNamesForAge2_22 = "kBitsNamesForAge2_22";
	public const string kBitsNamesForAge2_23 = "kBitsNamesForAge2_23";
	public const string kBitsNamesForAge2_24 = "kBitsNamesForAge2_24";
	public const string kBitsNamesForAge2_25 = "kBitsNamesForAge2_25";
	public const string kBitsNamesForAge2_26 = "kBitsNamesForAge2_26";
	public const string kBitsNamesForAge2_27 = "kBitsNamesForAge2_27";
	public const string kBitsNamesForAge2_28 = "kBitsNamesForAge2_28";
	public const string kBitsNamesForAge2_29 = "kBitsNamesForAge2_29";
	public const string kBitsNamesForAge2_30 = "kBitsNamesForAge2_30";
	public const string kBitsNamesForAge2_31 = "kBitsNamesForAge2_31";
	public const string kBitsNamesForAge2_32 = "kBitsNamesForAge2_32";
	public const string kBitsNamesForAge2_33 = "kBitsNamesForAge2_33";
	public const string kBitsNamesForAge2_34 = "kBitsNamesForAge2_34";
	public const string kBitsNamesForAge2_35 = "kBitsNamesForAge2_35";
	public const string kBitsNamesForAge2_36 = "kBitsNamesForAge2_36";
	public const string kBitsNamesForAge2_37 = "kBitsNamesForAge2_37";
	public const string kBitsNamesForAge2_38 = "kBitsNamesForAge2_38";
	public const string kBitsNamesForAge2_39 = "kBitsNamesForAge2_39";
	public const string kBitsNamesForAge2_40 = "kBitsNamesForAge2_40";
	public const string kBitsNamesForAge2_41 = "kBitsNamesForAge2_41";
	public const string kBitsNamesForAge2_42 = "kBitsNamesForAge2_42";
	public const string kBitsNamesForAge2_43 = "kBitsNamesForAge2_43";
	public const string kBitsNamesForAge2_44 = "kBitsNamesForAge2_44";
	public const string kBitsNamesForAge2_45 = "kBitsNamesForAge2_45";
	public const string kBitsNamesForAge2_46 = "kBitsNamesForAge2_46";
	public const string kBitsNamesForAge2_47 = "kBitsNamesForAge2_47";
	public const string kBitsNamesForAge2_48 = "kBitsNamesForAge2_48";
	/// <summary>
	/// kColoresCardTitle and kColoresCardDescription are a title and a one-sentence instruction,
	/// each with a full row. The EN text for the title is "Colors", while the EN text for the
	/// matching menu key kMenuJuegosColores is "colours". Each key is looked up separately, so the
	/// two texts never influence each other.
	/// </summary>
	public const string kColoresCardTitle = "kColoresCardTitle";
	public const string kColoresCardDescription = "kColoresCardDescription";
	/// <summary>
	/// Twenty-four per-item instructions, kColoresInfoItem1 to kColoresInfoItem24, with no
	/// underscore or series in the key. Each row is a complete sentence naming one colour and one
	/// object. For example, kColoresInfoItem9 with "EN" returns "Pick the yellow crayon to colour
	/// the lemon." A caller building the key must use "kColoresInfoItem" + n with n from 1 to 24.
	/// </summary>
	public const string kColoresInfoItem1 = "kColoresInfoItem1";
	public const string kColoresInfoItem2 = "kColoresInfoItem2";
	public const string kColoresInfoItem3 = "kColoresInfoItem3";
	public const string kColoresInfoItem4 = "kColoresInfoItem4";
	public const string kColoresInfoItem5 = "kColoresInfoItem5";
	public const string kColoresInfoItem6 = "kColoresInfoItem6";
	public const string kColoresInfoItem7 = "kColoresInfoItem7";
	public const string kColoresInfoItem8 = "kColoresInfoItem8";
	public const string kColoresInfoItem9 = "kColoresInfoItem9";
	public const string kColoresInfoItem10 = "kColoresInfoItem10";
	public const string kColoresInfoItem11 = "kColoresInfoItem11";
	public const string kColoresInfoItem12 = "kColoresInfoItem12";
	public const string kColoresInfoItem13 = "kColoresInfoItem13";
	public const string kColoresInfoItem14 = "kColoresInfoItem14";
	public const string kColoresInfoItem15 = "kColoresInfoItem15";
	public const string kColoresInfoItem16 = "kColoresInfoItem16";
	public const string kColoresInfoItem17 = "kColoresInfoItem17";
	public const string kColoresInfoItem18 = "kColoresInfoItem18";
	public const string kColoresInfoItem19 = "kColoresInfoItem19";
	public const string kColoresInfoItem20 = "kColoresInfoItem20";
	public const string kColoresInfoItem21 = "kColoresInfoItem21";
	public const string kColoresInfoItem22 = "kColoresInfoItem22";
	public const string kColoresInfoItem23 = "kColoresInfoItem23";
	public const string kColoresInfoItem24 = "kColoresInfoItem24";
	/// <summary>
	/// Six menu labels, all lower-case in every column with text, such as "colores", "colors" and
	/// "colours". Capitalising them for display is left to whatever shows the text, because the
	/// lookup methods return the stored string unchanged.
	/// </summary>
	public const string kMenuJuegosColores = "kMenuJuegosColores";
	public const string kMenuJuegosFormas = "kMenuJuegosFormas";
	public const string kMenuJuegosSituacion = "kMenuJuegosSituacion";
	public const string kMenuJuegosSombras = "kMenuJuegosSombras";
	public const string kMenuJuegosVocabulario = "kMenuJuegosVocabulario";
	public const string kMenuJuegosEmociones = "kMenuJuegosEmociones";
	/// <summary>
	/// Eighteen placement instructions numbered 105 to 122, not starting at 1. A caller mapping an
	/// item number to a key must pass that number unchanged: "kSituacion" + 105 gives
	/// "kSituacion105", while an index starting at 1, such as "kSituacion1", matches no row and
	/// returns string.Empty. Some rows repeat text; for example, 109 and 115 hold the same sentence
	/// in every language.
	/// </summary>
	public const string kSituacion105 = "kSituacion105";
	public const string kSituacion106 = "kSituacion106";
	public const string kSituacion107 = "kSituacion107";
	public const string kSituacion108 = "kSituacion108";
	public const string kSituacion109 = "kSituacion109";
	public const string kSituacion110 = "kSituacion110";
	public const string kSituacion111 = "kSituacion111";
	public const string kSituacion112 = "kSituacion112";
	public const string kSituacion113 = "kSituacion113";
	public const string kSituacion114 = "kSituacion114";
	public const string kSituacion115 = "kSituacion115";
	public const string kSituacion116 = "kSituacion116";
	public const string kSituacion117 = "kSituacion117";
	public const string kSituacion118 = "kSituacion118";
	public const string kSituacion119 = "kSituacion119";
	public const string kSituacion120 = "kSituacion120";
	public const string kSituacion121 = "kSituacion121";
	public const string kSituacion122 = "kSituacion122";
	/// <summary>
	/// kSituacionDescription and kSombrasDescription are one-sentence instructions with full ES,
	/// VAL and EN rows. For example, kSombrasDescription with "EN" returns "Drag the pictures and
	/// place them on their shadow."
	/// </summary>
	public const string kSituacionDescription = "kSituacionDescription";
	public const string kSombrasDescription = "kSombrasDescription";
	/// <summary>
	/// This key's ES and VAL texts are long multi-line blocks. They contain "\n" line breaks and
	/// inline tags such as &lt;b&gt;, &lt;i&gt; and &lt;u&gt;, and both lookup methods return them
	/// verbatim. Any tag handling and line layout is left to whatever displays the string, and
	/// editing the text must keep each opening tag paired with its closing one so the display does
	/// not render the rest in bold or italics.
	/// </summary>
	public const string kCreditos = "kCreditos";
	/// <summary>
	/// kCargando is the last key in the table's initializer. Its ES text is "Cargando" and its VAL
	/// text is "Carregant", so a lookup with "CAT" through getLocalizedMessageForKeyAndLanguage
	/// returns "Carregant".
	/// </summary>
	public const string kCargando = "kCargando";

	/// <summary>
	/// The outer dictionary maps a key constant to its row, and each row is an inner dictionary
	/// from a language code to text. Every row here carries the five codes ES, VAL, GAL, EU and EN,
	/// and there is no CAT column. The collection initializer calls Add for each entry, so a
	/// repeated outer key or a repeated code inside one row throws ArgumentException while the
	/// static field initializes. That surfaces as TypeInitializationException, leaving the class
	/// unusable. Both dictionaries use the default ordinal, case-sensitive string comparer, so "es"
	/// never matches "ES". The field is public static, so a row added or replaced at runtime is
	/// seen by both lookup methods.
	/// </summary>
	public static Dictionary<string, Dictionary<string, string>> dictLocalizedMessages = new Dictionary<string, Dictionary<string, string>>() {
		{ kCancelar, new Dictionary<string, string>() {
			{"ES", "Terminar"},
			{"VAL", "Fet"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kConoceLibros, new Dictionary<string, string>() {
			{"ES", "Conoce el proyecto"},
			{"VAL", "Coneix el projecte"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"}, 
			{"EN", "EN"}, 
		}},
		{ kInfo, new Dictionary<string, string>() {
			{"ES", "Información"},
			{"VAL", "Informació"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"}, 
			{"EN", "EN"}, 
		}},
		{ kAnyo, new Dictionary<string, string>() {
			{"ES", "año"},
			{"VAL", "any"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"}, 
			{"EN", "EN"}, 
		}},
		{ kAnyos, new Dictionary<string, string>() {
			{"ES", "años"},
			{"VAL", "anys"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"}, 
			{"EN", "EN"}, 
		}},
		{ kLevel, new Dictionary<string, string>() {
			{"ES", "Nivel"},
			{"VAL", "VA"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"}, 
			{"EN", "EN"}, 
		}},
		{ kMimos, new Dictionary<string, string>() {
			{"ES", "juegos de regazo"},
			{"VAL", "jocs de falda"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"}, 
			{"EN", "EN"}, 
		}},
		{ kInteractivos, new Dictionary<string, string>() {
			{"ES", "interactivos"},
			{"VAL", "interactius"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"}, 
			{"EN", "EN"}, 
		}},
		{ kVideoCuentos, new Dictionary<string, string>() {
			{"ES", "videocuentos"},
			{"VAL", "videocontes"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"}, 
			{"EN", "EN"}, 
		}},
		{ kCanciones, new Dictionary<string, string>() {
			{"ES", "canciones"},
			{"VAL", "cançons"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"}, 
			{"EN", "EN"}, 
		}},
		{ kHabitos, new Dictionary<string, string>() {
			{"ES", "hábitos"},
			{"VAL", "hàbits"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"}, 
			{"EN", "EN"}, 
		}},
		{ kBits, new Dictionary<string, string>() {
			{"ES", "bits"},
			{"VAL", "bits"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"}, 
			{"EN", "EN"}, 
		}},
		{ kImagenes, new Dictionary<string, string>() {
			{"ES", "Imágenes"},
			{"VAL", "Imatges"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"}, 
			{"EN", "EN"}, 
		}},
		{ kKaraoke, new Dictionary<string, string>() {
			{"ES", "Karaoke"},
			{"VAL", "VA"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"}, 
			{"EN", "EN"}, 
		}},
		{ kOraciones, new Dictionary<string, string>() {
			{"ES", "canciones"},
			{"VAL", "cançons"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"}, 
			{"EN", "EN"}, 
		}},
		{ kReproduccionContinua, new Dictionary<string, string>() {
			{"ES", "reproducción continua"},
			{"VAL", "reproducció contínua"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"}, 
			{"EN", "EN"}, 
		}},
		{ kVideos, new Dictionary<string, string>() {
			{"ES", "juegos de regazo"},
			{"VAL", "jocs de falda"}, 
			{"GAL", "Videos"}, 
			{"EU", "Videos"}, 
			{"EN", "Videos"}, 
		}},
		{ kBorrarVideos, new Dictionary<string, string>() {
			{"ES", "Borrar vídeos"},
			{"VAL", "Esborra el vídeo"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kBorrarVideo, new Dictionary<string, string>() {
			{"ES", "Borrar vídeo"},
			{"VAL", "Esborra el vídeo"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kDescargarVideos, new Dictionary<string, string>() {
			{"ES", "Descargar vídeo"},
			{"VAL", "Descarrega el vídeo"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kVideoTitle1_1, new Dictionary<string, string>() {
			{"ES", "Ovejita"},
			{"VAL", "Nasset, nassiró"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kVideoTitle1_2, new Dictionary<string, string>() {
			{"ES", "Clin, clon"},
			{"VAL", "Clic, clac"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kVideoTitle1_3, new Dictionary<string, string>() {
			{"ES", "Misi gatito"},
			{"VAL", "Gateta moixoia"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kVideoTitle1_4, new Dictionary<string, string>() {
			{"ES", "Date, date, date"},
			{"VAL", "Bernat, Bernat"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kVideoTitle1_5, new Dictionary<string, string>() {
			{"ES", "Pan duro, pan blando"},
			{"VAL", "Ralet, ralet"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kVideoTitle1_6, new Dictionary<string, string>() {
			{"ES", "El oso"},
			{"VAL", "L'os"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kVideoTitle2_1, new Dictionary<string, string>() {
			{"ES", "Las hormiguitas"},
			{"VAL", "Les formiguetes"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kVideoTitle2_2, new Dictionary<string, string>() {
			{"ES", "Pon, pon"},
			{"VAL", "Arri, arri tatanet"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kVideoTitle2_3, new Dictionary<string, string>() {
			{"ES", "China, china"},
			{"VAL", "Cuca camina"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kVideoTitle2_4, new Dictionary<string, string>() {
			{"ES", "Hop, hop, hop"},
			{"VAL", "Barbeta, barbixola"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kVideoTitle2_5, new Dictionary<string, string>() {
			{"ES", "Esta barba, barbará"},
			{"VAL", "Pon, titeta, pon"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kVideoTitle2_6, new Dictionary<string, string>() {
			{"ES", "Palmas, palmitas"},
			{"VAL", "Pedra, pedreta"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kSinInternet, new Dictionary<string, string>() {
			{"ES", "Sin conexión a Internet."},
			{"VAL", "Sense connexió a Internet."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kSinConexion, new Dictionary<string, string>() {
			{"ES", "Se ha perdido la conexión."},
			{"VAL", "Sense conexió."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kVideoCuentoTitle1_1, new Dictionary<string, string>() {
			{"ES", "El caracol"},
			{"VAL", "El cargol"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "The snail tale"}, 
		}},
		{ kVideoCuentoTitle1_2, new Dictionary<string, string>() {
			{"ES", "Tamborín"},
			{"VAL", "En Tabalet"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Robin the Rabbit"}, 
		}},
		{ kVideoCuentoTitle1_3, new Dictionary<string, string>() {
			{"ES", "La ratita presumida"},
			{"VAL", "La rateta que escombrava l'escaleta"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "The very vain Mouse"}, 
		}},
		{ kVideoCuentoTitle2_1, new Dictionary<string, string>() {
			{"ES", "Caperucita Roja"},
			{"VAL", "La Caputxeta Vermella"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Little Red Riding Hood"}, 
		}},
		{ kVideoCuentoTitle2_2, new Dictionary<string, string>() {
			{"ES", "Los tres cerditos"},
			{"VAL", "Els tres porquets"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "The three little pigs"}, 
		}},
		{ kVideoCuentoTitle2_3, new Dictionary<string, string>() {
			{"ES", "Ricitos de Oro"},
			{"VAL", "Rínxols d'Or"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Goldilocks"}, 
		}},
		{ kCancionTitle1_1, new Dictionary<string, string>() {
			{"ES", "El ratón"},
			{"VAL", "El ratolí"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Show me!"}, 
		}},
		{ kCancionTitle1_2, new Dictionary<string, string>() {
			{"ES", "Caracol, col, col"},
			{"VAL", "Cargol treu banya"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "I am happy"}, 
		}},
		{ kCancionTitle1_3, new Dictionary<string, string>() {
			{"ES", "Llueve"},
			{"VAL", "La castanyera"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Red, yellow, green"}, 
		}},
		{ kCancionTitle1_4, new Dictionary<string, string>() {
			{"ES", "La ardilla"},
			{"VAL", "L'esquirol"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Hello Morris!"}, 
		}},
		{ kCancionTitle1_5, new Dictionary<string, string>() {
			{"ES", "Navidad, Navidad"},
			{"VAL", "Ara ve Nadal"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sun, Sun"}, 
		}},
		{ kCancionTitle1_6, new Dictionary<string, string>() {
			{"ES", "¡Cric, catacrac!"},
			{"VAL", "Cric catacrec"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle1_7, new Dictionary<string, string>() {
			{"ES", "Ya vienen los Reyes"},
			{"VAL", "Els Reis de l'Orient"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle1_8, new Dictionary<string, string>() {
			{"ES", "Es invierno"},
			{"VAL", "Ai, quin fred que fa!"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle1_9, new Dictionary<string, string>() {
			{"ES", "Hoy es carnaval"},
			{"VAL", "Ara arriba Carnestoltes"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle1_10, new Dictionary<string, string>() {
			{"ES", "Llegó primavera"},
			{"VAL", "Marieta vola, vola"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle1_11, new Dictionary<string, string>() {
			{"ES", "Mil huevos de Pascua"},
			{"VAL", "La mona rodona"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle1_12, new Dictionary<string, string>() {
			{"ES", "Sal solito"},
			{"VAL", "Surt sol solet"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle1_13, new Dictionary<string, string>() {
			{"ES", "Pin Pon es un muñeco"},
			{"VAL", "Personatges"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle1_14, new Dictionary<string, string>() {
			{"ES", "La primavera"},
			{"VAL", "Els ocells han arribat"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle1_15, new Dictionary<string, string>() {
			{"ES", "Ven al agua"},
			{"VAL", "Cançó d'anar a nedar"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle1_16, new Dictionary<string, string>() {
			{"ES", "Mucha felicidad"},
			{"VAL", "Moltes felicitats"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_1, new Dictionary<string, string>() {
			{"ES", "El búho"},
			{"VAL", "El mussol"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Hello Olly!"}, 
		}},
		{ kCancionTitle2_2, new Dictionary<string, string>() {
			{"ES", "Llegó el otoño"},
			{"VAL", "Ja ha arribat la tardor"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "I like to be at home"}, 
		}},
		{ kCancionTitle2_3, new Dictionary<string, string>() {
			{"ES", "Vivan las castañas"},
			{"VAL", "La rumba de les castanyes"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "On the farm"}, 
		}},
		{ kCancionTitle2_4, new Dictionary<string, string>() {
			{"ES", "Las uvas"},
			{"VAL", "Els panellets"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Colours"}, 
		}},
		{ kCancionTitle2_5, new Dictionary<string, string>() {
			{"ES", "Yo tengo una casita"},
			{"VAL", "La casa tota petita"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Fun in the Sun"}, 
		}},
		{ kCancionTitle2_6, new Dictionary<string, string>() {
			{"ES", "Las hojas del árbol"},
			{"VAL", "M'agrada la tardor"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_7, new Dictionary<string, string>() {
			{"ES", "Campana sobre campana"},
			{"VAL", "Campaneta la ning-ning"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_8, new Dictionary<string, string>() {
			{"ES", "Tan, tan"},
			{"VAL", "Amb la llum del fanalet"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_9, new Dictionary<string, string>() {
			{"ES", "Tengo una vaca lechera"},
			{"VAL", "Quan tres oques van al camp"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_10, new Dictionary<string, string>() {
			{"ES", "¡Que llueva, que llueva!"},
			{"VAL", "Sol, solet"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_11, new Dictionary<string, string>() {
			{"ES", "La fiesta"},
			{"VAL", "La festa"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_12, new Dictionary<string, string>() {
			{"ES", "¡Vivan los huevos de Pascua!"},
			{"VAL", "Visca la mona de Pasqua"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_13, new Dictionary<string, string>() {
			{"ES", "Comemos de todo"},
			{"VAL", "Mengem de tot"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_14, new Dictionary<string, string>() {
			{"ES", "De colores se visten..."},
			{"VAL", "Benvinguda primavera"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_15, new Dictionary<string, string>() {
			{"ES", "Era un gato grande"},
			{"VAL", "Un drac ferotge"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_16, new Dictionary<string, string>() {
			{"ES", "El Día del Libro"},
			{"VAL", "Els cavallers"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_17, new Dictionary<string, string>() {
			{"ES", "La vida es tan maravillosa"},
			{"VAL", "El jardí del pare"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_18, new Dictionary<string, string>() {
			{"ES", "La primavera llegó"},
			{"VAL", "La primavera"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_19, new Dictionary<string, string>() {
			{"ES", "Una mosca muy molesta"},
			{"VAL", "Una mosca empipadora"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_20, new Dictionary<string, string>() {
			{"ES", "Florecitas"},
			{"VAL", "Floretes"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_21, new Dictionary<string, string>() {
			{"ES", "Me gusta el Sol"},
			{"VAL", "M'agrada el Sol"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_22, new Dictionary<string, string>() {
			{"ES", "Las pequeñas hormiguitas"},
			{"VAL", "Les petites formiguetes"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_23, new Dictionary<string, string>() {
			{"ES", "Zumba la abeja"},
			{"VAL", "Zum, fa l'abella"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kCancionTitle2_24, new Dictionary<string, string>() {
			{"ES", "Cumpleaños feliz"},
			{"VAL", "Moltes felicitats"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sin traducción"}, 
		}},
		{ kBitsNamesForAge1_1, new Dictionary<string, string>() {
			{"ES", "Babi"},
			{"VAL", "Bata"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Overall"}, 
		}},
		{ kBitsNamesForAge1_2, new Dictionary<string, string>() {
			{"ES", "Bolsa"},
			{"VAL", "Bossa"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Bag"}, 
		}},
		{ kBitsNamesForAge1_3, new Dictionary<string, string>() {
			{"ES", "Pincel"},
			{"VAL", "Pinzell"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Paintbrush"}, 
		}},
		{ kBitsNamesForAge1_4, new Dictionary<string, string>() {
			{"ES", "Ceras"},
			{"VAL", "Ceres"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Crayons"}, 
		}},
		{ kBitsNamesForAge1_5, new Dictionary<string, string>() {
			{"ES", "Muñeca"},
			{"VAL", "Nina"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Doll"}, 
		}},
		{ kBitsNamesForAge1_6, new Dictionary<string, string>() {
			{"ES", "Coche"},
			{"VAL", "Cotxe"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Car"}, 
		}},
		{ kBitsNamesForAge1_7, new Dictionary<string, string>() {
			{"ES", "Pelota"},
			{"VAL", "Pilota"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Ball"}, 
		}},
		{ kBitsNamesForAge1_8, new Dictionary<string, string>() {
			{"ES", "Tren"},
			{"VAL", "Tren"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Train"}, 
		}},
		{ kBitsNamesForAge1_9, new Dictionary<string, string>() {
			{"ES", "Jersey"},
			{"VAL", "Jersei"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sweater"}, 
		}},
		{ kBitsNamesForAge1_10, new Dictionary<string, string>() {
			{"ES", "Pantalones"},
			{"VAL", "Pantalons"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Trousers"}, 
		}},
		{ kBitsNamesForAge1_11, new Dictionary<string, string>() {
			{"ES", "Calcetines"},
			{"VAL", "Mitjons"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Socks"}, 
		}},
		{ kBitsNamesForAge1_12, new Dictionary<string, string>() {
			{"ES", "Zapatos"},
			{"VAL", "Sabates"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Shoes"}, 
		}},
		{ kBitsNamesForAge1_13, new Dictionary<string, string>() {
			{"ES", "Gorrión"},
			{"VAL", "Pardal"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sparrow"}, 
		}},
		{ kBitsNamesForAge1_14, new Dictionary<string, string>() {
			{"ES", "Mariposa"},
			{"VAL", "Papallona"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Butterfly"}, 
		}},
		{ kBitsNamesForAge1_15, new Dictionary<string, string>() {
			{"ES", "Gato"},
			{"VAL", "Gat"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Cat"}, 
		}},
		{ kBitsNamesForAge1_16, new Dictionary<string, string>() {
			{"ES", "Perro"},
			{"VAL", "Gos"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Dog"}, 
		}},
		{ kBitsNamesForAge1_17, new Dictionary<string, string>() {
			{"ES", "Plato"},
			{"VAL", "Plat"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Plate"}, 
		}},
		{ kBitsNamesForAge1_18, new Dictionary<string, string>() {
			{"ES", "Vaso"},
			{"VAL", "Got"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Glass"}, 
		}},
		{ kBitsNamesForAge1_19, new Dictionary<string, string>() {
			{"ES", "Cuchara"},
			{"VAL", "Cullera"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Spoon"}, 
		}},
		{ kBitsNamesForAge1_20, new Dictionary<string, string>() {
			{"ES", "Babero"},
			{"VAL", "Pitet"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Bib"}, 
		}},
		{ kBitsNamesForAge1_21, new Dictionary<string, string>() {
			{"ES", "Esponja"},
			{"VAL", "Esponja"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sponge"}, 
		}},
		{ kBitsNamesForAge1_22, new Dictionary<string, string>() {
			{"ES", "Jabón"},
			{"VAL", "Sabó"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Soap"}, 
		}},
		{ kBitsNamesForAge1_23, new Dictionary<string, string>() {
			{"ES", "Toalla"},
			{"VAL", "Tovallola"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Towel"}, 
		}},
		{ kBitsNamesForAge1_24, new Dictionary<string, string>() {
			{"ES", "Peine"},
			{"VAL", "Pinta"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Hair comb"}, 
		}},
		{ kBitsNamesForAge2_1, new Dictionary<string, string>() {
			{"ES", "Pelota"},
			{"VAL", "Pilota"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Ball"}, 
		}},
		{ kBitsNamesForAge2_2, new Dictionary<string, string>() {
			{"ES", "Pinturas"},
			{"VAL", "Pintures"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Paints"}, 
		}},
		{ kBitsNamesForAge2_3, new Dictionary<string, string>() {
			{"ES", "Muñeca"},
			{"VAL", "Nina"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Doll"}, 
		}},
		{ kBitsNamesForAge2_4, new Dictionary<string, string>() {
			{"ES", "Puzle"},
			{"VAL", "Encaixos"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Puzzle"}, 
		}},
		{ kBitsNamesForAge2_5, new Dictionary<string, string>() {
			{"ES", "Xilófono"},
			{"VAL", "Xilòfon"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Xylophone"}, 
		}},
		{ kBitsNamesForAge2_6, new Dictionary<string, string>() {
			{"ES", "Triciclo"},
			{"VAL", "Tricicle"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Tricycle"}, 
		}},
		{ kBitsNamesForAge2_7, new Dictionary<string, string>() {
			{"ES", "Pizarra"},
			{"VAL", "Pissarra"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Blackboard"}, 
		}},
		{ kBitsNamesForAge2_8, new Dictionary<string, string>() {
			{"ES", "Juego de laberinto"},
			{"VAL", "Joc del laberint"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Maze game"}, 
		}},
		{ kBitsNamesForAge2_9, new Dictionary<string, string>() {
			{"ES", "Cucharas"},
			{"VAL", "Culleres"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Spoons"}, 
		}},
		{ kBitsNamesForAge2_10, new Dictionary<string, string>() {
			{"ES", "Cuchillos"},
			{"VAL", "Ganivets"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Knives"}, 
		}},
		{ kBitsNamesForAge2_11, new Dictionary<string, string>() {
			{"ES", "Tenedores"},
			{"VAL", "Forquilles"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Forks"}, 
		}},
		{ kBitsNamesForAge2_12, new Dictionary<string, string>() {
			{"ES", "Platos"},
			{"VAL", "Plats"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Plates"}, 
		}},
		{ kBitsNamesForAge2_13, new Dictionary<string, string>() {
			{"ES", "Botella"},
			{"VAL", "Ampolla"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Bottle"}, 
		}},
		{ kBitsNamesForAge2_14, new Dictionary<string, string>() {
			{"ES", "Vasos"},
			{"VAL", "Gots"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Glasses"}, 
		}},
		{ kBitsNamesForAge2_15, new Dictionary<string, string>() {
			{"ES", "Servilleta"},
			{"VAL", "Tovalló"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Napkin"}, 
		}},
		{ kBitsNamesForAge2_16, new Dictionary<string, string>() {
			{"ES", "Boles"},
			{"VAL", "Bols"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Bowls"}, 
		}},
		{ kBitsNamesForAge2_17, new Dictionary<string, string>() {
			{"ES", "Asno"},
			{"VAL", "Ase"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Donkey"}, 
		}},
		{ kBitsNamesForAge2_18, new Dictionary<string, string>() {
			{"ES", "Caballo"},
			{"VAL", "Cavall"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Horse"}, 
		}},
		{ kBitsNamesForAge2_19, new Dictionary<string, string>() {
			{"ES", "Gallina"},
			{"VAL", "Gallina"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Hen"}, 
		}},
		{ kBitsNamesForAge2_20, new Dictionary<string, string>() {
			{"ES", "Pato"},
			{"VAL", "Ànec"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Duck"}, 
		}},
		{ kBitsNamesForAge2_21, new Dictionary<string, string>() {
			{"ES", "Oveja"},
			{"VAL", "Ovella"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sheep"}, 
		}},
		{ kBitsNamesForAge2_22, new Dictionary<string, string>() {
			{"ES", "Vaca"},
			{"VAL", "Vaca"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Cow"}, 
		}},
		{ kBitsNamesForAge2_23, new Dictionary<string, string>() {
			{"ES", "Pollito"},
			{"VAL", "Pollet"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Chick"}, 
		}},
		{ kBitsNamesForAge2_24, new Dictionary<string, string>() {
			{"ES", "Cerdo"},
			{"VAL", "Porc"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pig"}, 
		}},
		{ kBitsNamesForAge2_25, new Dictionary<string, string>() {
			{"ES", "Plátanos"},
			{"VAL", "Plàtans"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Bananas"}, 
		}},
		{ kBitsNamesForAge2_26, new Dictionary<string, string>() {
			{"ES", "Piña"},
			{"VAL", "Pinya"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pineapple"}, 
		}},
		{ kBitsNamesForAge2_27, new Dictionary<string, string>() {
			{"ES", "Fresa"},
			{"VAL", "Maduixa"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Strawberry"}, 
		}},
		{ kBitsNamesForAge2_28, new Dictionary<string, string>() {
			{"ES", "Manzana"},
			{"VAL", "Poma"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Apple"}, 
		}},
		{ kBitsNamesForAge2_29, new Dictionary<string, string>() {
			{"ES", "Limón"},
			{"VAL", "Llimona"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Lemon"}, 
		}},
		{ kBitsNamesForAge2_30, new Dictionary<string, string>() {
			{"ES", "Naranja"},
			{"VAL", "Taronja"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Orange"}, 
		}},
		{ kBitsNamesForAge2_31, new Dictionary<string, string>() {
			{"ES", "Melocotón"},
			{"VAL", "Préssec"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Peach"}, 
		}},
		{ kBitsNamesForAge2_32, new Dictionary<string, string>() {
			{"ES", "Pera"},
			{"VAL", "Pera"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pear"}, 
		}},
		{ kBitsNamesForAge2_33, new Dictionary<string, string>() {
			{"ES", "Rosa"},
			{"VAL", "Rosa"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Rose"}, 
		}},
		{ kBitsNamesForAge2_34, new Dictionary<string, string>() {
			{"ES", "Girasol"},
			{"VAL", "Gira-sol"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sunflower"}, 
		}},
		{ kBitsNamesForAge2_35, new Dictionary<string, string>() {
			{"ES", "Manguera"},
			{"VAL", "Mànega"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Hose"}, 
		}},
		{ kBitsNamesForAge2_36, new Dictionary<string, string>() {
			{"ES", "Maceta"},
			{"VAL", "Test"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pot plant"}, 
		}},
		{ kBitsNamesForAge2_37, new Dictionary<string, string>() {
			{"ES", "Tijeras"},
			{"VAL", "Tisores"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Scissors"}, 
		}},
		{ kBitsNamesForAge2_38, new Dictionary<string, string>() {
			{"ES", "Pala"},
			{"VAL", "Pala"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Spade"}, 
		}},
		{ kBitsNamesForAge2_39, new Dictionary<string, string>() {
			{"ES", "Margarita"},
			{"VAL", "Margarida"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Daisy"}, 
		}},
		{ kBitsNamesForAge2_40, new Dictionary<string, string>() {
			{"ES", "Regadera"},
			{"VAL", "Regadora"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Watering can"}, 
		}},
		{ kBitsNamesForAge2_41, new Dictionary<string, string>() {
			{"ES", "Caracola"},
			{"VAL", "Cargol de mar"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Sea snail"}, 
		}},
		{ kBitsNamesForAge2_42, new Dictionary<string, string>() {
			{"ES", "Caballito de mar"},
			{"VAL", "Cavallet de mar"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Seahorse"}, 
		}},
		{ kBitsNamesForAge2_43, new Dictionary<string, string>() {
			{"ES", "Delfín"},
			{"VAL", "Dofí"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Dolphin"}, 
		}},
		{ kBitsNamesForAge2_44, new Dictionary<string, string>() {
			{"ES", "Estrella de mar"},
			{"VAL", "Estrella de mar"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Starfish"}, 
		}},
		{ kBitsNamesForAge2_45, new Dictionary<string, string>() {
			{"ES", "Rana"},
			{"VAL", "Granota"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Frog"}, 
		}},
		{ kBitsNamesForAge2_46, new Dictionary<string, string>() {
			{"ES", "Pulpo"},
			{"VAL", "Pop"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Octopus"}, 
		}},
		{ kBitsNamesForAge2_47, new Dictionary<string, string>() {
			{"ES", "Pez"},
			{"VAL", "Peix"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Fish"}, 
		}},
		{ kBitsNamesForAge2_48, new Dictionary<string, string>() {
			{"ES", "Tortuga"},
			{"VAL", "Tortuga"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Turtle"}, 
		}},
		{ kHabitosTitleForAge1_1, new Dictionary<string, string>() {
			{"ES", "¡Sé saludar!"},
			{"VAL", "Jo sé saludar!"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kHabitosTitleForAge1_2, new Dictionary<string, string>() {
			{"ES", "¡Qué bien!"},
			{"VAL", "Caram, caram, caram"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kHabitosTitleForAge1_3, new Dictionary<string, string>() {
			{"ES", "Tengo las manos sucias"},
			{"VAL", "Tinc les mans brutes"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kHabitosTitleForAge1_4, new Dictionary<string, string>() {
			{"ES", "Juguetes"},
			{"VAL", "Joguines"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kHabitosTitleForAge1_5, new Dictionary<string, string>() {
			{"ES", "Abro la boca"},
			{"VAL", "Obro la boca"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kHabitosTitleForAge1_6, new Dictionary<string, string>() {
			{"ES", "Canción de cuna"},
			{"VAL", "Cançó de bressol"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kHabitosTitleForAge2_1, new Dictionary<string, string>() {
			{"ES", "Me quito la chaqueta"},
			{"VAL", "Em trec la jaqueta"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kHabitosTitleForAge2_2, new Dictionary<string, string>() {
			{"ES", "Como un tren"},
			{"VAL", "Fem un tren"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kHabitosTitleForAge2_3, new Dictionary<string, string>() {
			{"ES", "La papelera alegre"},
			{"VAL", "Papers a la paperera"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kHabitosTitleForAge2_4, new Dictionary<string, string>() {
			{"ES", "¡Huy qué hambre!"},
			{"VAL", "Si tens gana"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kHabitosTitleForAge2_5, new Dictionary<string, string>() {
			{"ES", "Perdona"},
			{"VAL", "Ho sento"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kHabitosTitleForAge2_6, new Dictionary<string, string>() {
			{"ES", "En el orinal"},
			{"VAL", "A la gibrelleta"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "EN"}, 
		}},
		{ kColoresCardTitle, new Dictionary<string, string>() {
			{"ES", "Colores"},
			{"VAL", "Colors"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Colors"}, 
		}},
		{ kColoresCardDescription, new Dictionary<string, string>() {
			{"ES", "Elige el color que se indica para colorear el elemento."},
			{"VAL", "Tria el color que s'indica perquè s'acoloreixi l'element."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the crayon to colour the item."}, 
		}},
		{ kColoresInfoItem1, new Dictionary<string, string>() {
			{"ES", "Elige el amarillo para colorear el carrito."},
			{"VAL", "Tria el groc per acolorir el carro de la compra."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the yellow crayon to colour the trolley."}, 
		}},
		{ kColoresInfoItem2, new Dictionary<string, string>() {
			{"ES", "Elige el azul para colorear la pieza de construcción."},
			{"VAL", "Tria el blau per acolorir la peça de construcció."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the blue crayon to colour the building block."}, 
		}},
		{ kColoresInfoItem3, new Dictionary<string, string>() {
			{"ES", "Elige el rojo para colorear el cojín."},
			{"VAL", "Tria el vermell per acolorir el coixí."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the red crayon to colour the cushion."}, 
		}},
		{ kColoresInfoItem4, new Dictionary<string, string>() {
			{"ES", "Elige el verde para colorear el brócoli."},
			{"VAL", "Tria el verd per acolorir el bròquil."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the green crayon to colour the broccoli."}, 
		}},
		{ kColoresInfoItem5, new Dictionary<string, string>() {
			{"ES", "Elige el amarillo para colorear el queso."},
			{"VAL", "Tria el groc per acolorir el formatge."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the yellow crayon to colour the cheese."}, 
		}},
		{ kColoresInfoItem6, new Dictionary<string, string>() {
			{"ES", "Elige el azul para colorear los calcetines."},
			{"VAL", "Tria el blau per acolorir els mitjons."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the blue crayon to colour the socks."}, 
		}},
		{ kColoresInfoItem7, new Dictionary<string, string>() {
			{"ES", "Elige el rojo para colorear la flor."},
			{"VAL", "Tria el vermell per acolorir la flor."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the red crayon to colour the flower."}, 
		}},
		{ kColoresInfoItem8, new Dictionary<string, string>() {
			{"ES", "Elige el verde para colorear la manzana."},
			{"VAL", "Tria el verd per acolorir la poma."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the green crayon to colour the apple."}, 
		}},
		{ kColoresInfoItem9, new Dictionary<string, string>() {
			{"ES", "Elige el amarillo para colorear el limón."},
			{"VAL", "Tria el groc per acolorir la llimona."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the yellow crayon to colour the lemon."}, 
		}},
		{ kColoresInfoItem10, new Dictionary<string, string>() {
			{"ES", "Elige el azul para colorear el globo."},
			{"VAL", "Tria el blau per acolorir el globus."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the blue crayon to colour the balloon."}, 
		}},
		{ kColoresInfoItem11, new Dictionary<string, string>() {
			{"ES", "Elige el rojo para colorear la fresa."},
			{"VAL", "Tria el vermell per acolorir la maduixa."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the red crayon to colour the strawberry."}, 
		}},
		{ kColoresInfoItem12, new Dictionary<string, string>() {
			{"ES", "Elige el verde para colorear el melón."},
			{"VAL", "Tria el verd per acolorir el meló."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the green crayon to colour the melon."}, 
		}},
		{ kColoresInfoItem13, new Dictionary<string, string>() {
			{"ES", "Elige el amarillo para colorear el patito."},
			{"VAL", "Tria el groc per acolorir l'aneguet."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the yellow crayon to colour the duckling."}, 
		}},
		{ kColoresInfoItem14, new Dictionary<string, string>() {
			{"ES", "Elige el azul para colorear la pieza de puzle."},
			{"VAL", "Tria el blau per acolorir la peça de puzle."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the blue crayon to colour the puzzle piece."}, 
		}},
		{ kColoresInfoItem15, new Dictionary<string, string>() {
			{"ES", "Elige el rojo para colorear la papelera."},
			{"VAL", "Tria el vermell per acolorir la paperera."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the red crayon to colour the bin."}, 
		}},
		{ kColoresInfoItem16, new Dictionary<string, string>() {
			{"ES", "Elige el verde para colorear el calabacín."},
			{"VAL", "Tria el verd per acolorir el carbassó."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the green crayon to colour the courgette."}, 
		}},
		{ kColoresInfoItem17, new Dictionary<string, string>() {
			{"ES", "Elige el amarillo para colorear los plátanos."},
			{"VAL", "Tria el groc per acolorir els plàtans."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the yellow crayon to colour the bananas."}, 
		}},
		{ kColoresInfoItem18, new Dictionary<string, string>() {
			{"ES", "Elige el azul para colorear el pez."},
			{"VAL", "Tria el blau per acolorir el peix."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the blue crayon to colour the fish."}, 
		}},
		{ kColoresInfoItem19, new Dictionary<string, string>() {
			{"ES", "Elige el rojo para colorear el paraguas."},
			{"VAL", "Tria el vermell per acolorir el paraigua."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the red crayon to colour the umbrella."}, 
		}},
		{ kColoresInfoItem20, new Dictionary<string, string>() {
			{"ES", "Elige el verde para colorear el pimiento."},
			{"VAL", "Tria el verd per acolorir el pebrot."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the green crayon to colour the pepper."}, 
		}},
		{ kColoresInfoItem21, new Dictionary<string, string>() {
			{"ES", "Elige el amarillo para colorear el pollito."},
			{"VAL", "Tria el groc per acolorir el pollet."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the yellow crayon to colour the chick."}, 
		}},
		{ kColoresInfoItem22, new Dictionary<string, string>() {
			{"ES", "Elige el azul para colorear el patinete."},
			{"VAL", "Tria el blau per acolorir el patinet."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the blue crayon to colour the scooter."}, 
		}},
		{ kColoresInfoItem23, new Dictionary<string, string>() {
			{"ES", "Elige el rojo para colorear la silla."},
			{"VAL", "Tria el vermell per acolorir la cadira."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the red crayon to colour the chair."}, 
		}},
		{ kColoresInfoItem24, new Dictionary<string, string>() {
			{"ES", "Elige el verde para colorear el racimo de uvas."},
			{"VAL", "Tria el verd per acolorir el raïm."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Pick the green crayon to colour the grapes."}, 
		}},
		{ kMenuJuegosColores, new Dictionary<string, string>() {
			{"ES", "colores"},
			{"VAL", "colors"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "colours"}, 
		}},
		{ kMenuJuegosFormas, new Dictionary<string, string>() {
			{"ES", "formas"},
			{"VAL", "formes"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "shapes"}, 
		}},
		{ kMenuJuegosSituacion, new Dictionary<string, string>() {
			{"ES", "situación"},
			{"VAL", "situació"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "position"}, 
		}},
		{ kMenuJuegosSombras, new Dictionary<string, string>() {
			{"ES", "sombras"},
			{"VAL", "ombres"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "shadows"}, 
		}},
		{ kMenuJuegosVocabulario, new Dictionary<string, string>() {
			{"ES", "vocabulario"},
			{"VAL", "vocabulari"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "vocabulary"}, 
		}},
		{ kMenuJuegosEmociones, new Dictionary<string, string>() {
			{"ES", "emociones"},
			{"VAL", "emocions"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "emotions"}, 
		}},
		{ kSituacion105, new Dictionary<string, string>() {
			{"ES", "Coloca el perro detrás del árbol."},
			{"VAL", "Posa el gos darrere l'arbre."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the dog behind the tree."}, 
		}},
		{ kSituacion106, new Dictionary<string, string>() {
			{"ES", "Coloca el gato delante del árbol."},
			{"VAL", "Posa el gat davant de l'arbre."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the cat in front of the tree."}, 
		}},
		{ kSituacion107, new Dictionary<string, string>() {
			{"ES", "Coloca el pájaro sobre la rama del árbol."},
			{"VAL", "Posa l'ocell damunt la branca de l'arbre."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the bird on the tree branch."}, 
		}},
		{ kSituacion108, new Dictionary<string, string>() {
			{"ES", "Coloca la mariposa encima de las flores."},
			{"VAL", "Posa la papallona sobre les flors."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the butterflies on the flowers."}, 
		}},
		{ kSituacion109, new Dictionary<string, string>() {
			{"ES", "Coloca la mariquita debajo del banco."},
			{"VAL", "Posa la marieta sota el banc."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the ladybird under the bench."}, 
		}},
		{ kSituacion110, new Dictionary<string, string>() {
			{"ES", "Coloca la hormiga encima del banco."},
			{"VAL", "Posa la formiga sobre el banc."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the ant on the bench."}, 
		}},
		{ kSituacion111, new Dictionary<string, string>() {
			{"ES", "Coloca el perro encima del banco."},
			{"VAL", "Posa el gos sobre el banc."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the dog on the bench."}, 
		}},
		{ kSituacion112, new Dictionary<string, string>() {
			{"ES", "Coloca el gato debajo del tobogán."},
			{"VAL", "Posa el gat sota el tobogan."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the cat under the slide."}, 
		}},
		{ kSituacion113, new Dictionary<string, string>() {
			{"ES", "Coloca el pájaro sobre la moto."},
			{"VAL", "Posa l'ocell sobre la moto."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the bird on the bike."}, 
		}},
		{ kSituacion114, new Dictionary<string, string>() {
			{"ES", "Coloca la mariposa sobre la rama del árbol."},
			{"VAL", "Posa la papallona sobre la branca de l'arbre."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the butterfly on the tree branch."}, 
		}},
		{ kSituacion115, new Dictionary<string, string>() {
			{"ES", "Coloca la mariquita debajo del banco."},
			{"VAL", "Posa la marieta sota el banc."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the ladybird under the bench."}, 
		}},
		{ kSituacion116, new Dictionary<string, string>() {
			{"ES", "Coloca la hormiga delante del árbol."},
			{"VAL", "Posa la formiga davant de l'arbre."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the ant in front of the tree."}, 
		}},
		{ kSituacion117, new Dictionary<string, string>() {
			{"ES", "Coloca el perro delante del banco."},
			{"VAL", "Posa el gos davant del banc."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the dog in front of the bench."}, 
		}},
		{ kSituacion118, new Dictionary<string, string>() {
			{"ES", "Coloca el gato detrás del banco."},
			{"VAL", "Posa el gat darrere del banc."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the cat behind the bench."}, 
		}},
		{ kSituacion119, new Dictionary<string, string>() {
			{"ES", "Coloca el pájaro encima de las flores."},
			{"VAL", "Posa l'ocell sobre les flors."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the bird on the flowers."}, 
		}},
		{ kSituacion120, new Dictionary<string, string>() {
			{"ES", "Coloca la mariposa sobre el columpio."},
			{"VAL", "Posa la papallona sobre el gronxador."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the butterfly on the swing."}, 
		}},
		{ kSituacion121, new Dictionary<string, string>() {
			{"ES", "Coloca la mariquita encima del tobogán."},
			{"VAL", "Posa la marieta sobre el tobogan."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the ladybird on the slide."}, 
		}},
		{ kSituacion122, new Dictionary<string, string>() {
			{"ES", "Coloca la hormiga debajo del banco."},
			{"VAL", "Posa la formiga sota el banc."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Put the ant under the bench."}, 
		}},
		{ kSituacionDescription, new Dictionary<string, string>() {
			{"ES", "Lleva cada animal al lugar que se indica."},
			{"VAL", "Acompanya cada animal al lloc que s'indica."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Drag each animal to the place indicated."}, 
		}},
		{ kSombrasDescription, new Dictionary<string, string>() {
			{"ES", "Arrastra los dibujos y colócalos sobre su sombra."},
			{"VAL", "Arrossega els dibuixos al damunt de la seva ombra."}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "Drag the pictures and place them on their shadow."}, 
		}},
		{ kVideosInfo, new Dictionary<string, string>() {
			{"ES", "Vídeos interpretados y producidos por la compañía de teatro de canciones y títeres Pamipipa"},
			{"VAL", "Vídeos interpretats i produïts per la companyia de teatre de cançons i titelles Pamipipa"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "colours"}, 
		}},
		{ kCreditos, new Dictionary<string, string>() {
			{"ES", "Desarrollo de la app: Garbenor Editorial, S. L.\nDiseño: Garbenor Editorial, S. L., P. Soler, Ferrer & Vidal\n\n<b>Interactivos\n</b>© Editorial Galdanix, S. A.\nContenido: Equipo Galdanix\nLocución en castellano: C. Serra\nLocución en inglés: H. Brooks\nTraducción al inglés: P. Hamilton, M. Ribas\nImágenes: I. Castell, L. Pons, Thinkstock\nProgramación: Garbenor Editorial, S. L.\n\n<b>Juegos de regazo \n</b>© Editorial Galdanix, S. A.\nGuion y producción: Pamipipa\n\n<b>Videocuentos \n</b>© Editorial Galdanix, S. A.\nGuion y producción: Editorial Galdanix, S. A.\nIlustración: L. Pons\nLocución en castellano: G. Vilalta\nLocución en inglés: H. Brooks\nTraducción al inglés: P. Hamilton, M. Ribas\nMúsica: O. Puig\nEstudio de grabación: Utopic\nMontaje audiovisual: M. Duran\n\n<b>Canciones en castellano\n</b>© Editorial Galdanix, S. A.\nArreglos y producción musical: Q. Rubio, B. Rubio, S. Mas\nMezclas y mastering musical: Q. Rubio\nGrabación musical: Rubio Productions\n\n<b><i>El ratón \n</b></i>Letra y música: A. Fabra\nVoces: E. Lladó, N. Ortega\n\n<b><i>Caracol, col, col</i></b>\nLetra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>Llueve\n</i></b>Letra y música: F. Navarro\nVoces: E. Lladó, N. Ortega\n\n<b><i>La ardilla\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>Navidad, Navidad\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>¡Cric, catacrac!\n</i></b>Letra y música: popular americana\nVoces: E. Lladó, N. Ortega\n\n<b><i>Ya vienen los Reyes\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>Es invierno\n</i></b>Letra y música: F. Navarro\nVoces: E. Lladó, N. Ortega\n\n<b><i>Hoy es carnaval\n</i></b>Letra y música: F. Navarro\nVoces: E. Lladó, N. Ortega\n\n<b><i>Llegó primavera\n</i></b>Letra y música: F. Navarro\nVoces: E. Lladó, N. Ortega\n\n<b><i>Mil huevos de Pascua\n</i></b>Letra y música: popular\nAdaptación: D. Cano\nVoces: E. Lladó, N. Ortega\n\n<b><i>Sal solito\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>Pin Pon es un muñeco\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>La primavera\n</i></b>Letra y música: R. Prat\nVoces: E. Lladó, N. Ortega\n\n<b><i>Ven al agua\n</b></i>Letra y música: C. Miró, P. J. Sala\nVoces: E. Lladó, N. Ortega\n\n<b><i>Mucha felicidad\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>El búho\n</b></i>Letra y música: V. Roig\nAdaptación: D. Cano\nVoces: E. Lladó, N. Ortega\n\n<b><i>Llegó el otoño\n</i></b>Letra y música: F. Navarro\nVoces: E. Lladó, N. Ortega\n\n<b><i>Vivan las castañas\n</i></b>Letra y música: F. Navarro\nVoces: E. Lladó, N. Ortega\n\n<b><i>Las uvas\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>Yo tengo una casita\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>Las hojas del árbol\n</i></b>Letra y música: A. Fabra\nVoces: E. Lladó, N. Ortega\n\n<b><i>Campana sobre campana\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>Tan, tan\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>Tengo una vaca lechera\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>¡Que llueva, que llueva!\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>La fiesta\n</i></b>Letra y música: Supermúsics\nVoces: E. Lladó, N. Ortega\n\n<b><i>¡Vivan los huevos de Pascua!\n</i></b>Letra: T. Camps\nAdaptación: D. Cano\nMúsica: Q. Rubio\nVoces: E. Lladó, N. Ortega\n\n<b><i>Comemos de todo\n</i></b>Letra y música: A. Fabra\nVoces: E. Lladó, N. Ortega\n\n<b><i>De colores se visten los campos\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>Era un gato grande\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>El Día del Libro\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>La vida es tan maravillosa\n</i></b>Letra y música: F. Navarro\nVoces: E. Lladó, N. Ortega\n\n<b><i>La primavera llegó\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b><i>Una mosca muy molesta\n</i></b>Letra y música: R. Prat\nVoces: E. Lladó, N. Ortega\n\n<b><i>Florecitas\n</i></b>Letra y música: A. Fabra\nVoces: E. Lladó, N. Ortega\n\n<b><i>Me gusta el Sol\n</i></b>Letra y música: G. Bosch\nVoces: E. Lladó, N. Ortega\n\n<b><i>Las pequeñas hormiguitas\n</i></b>Letra y música: E. Valls\nAdaptación: D. Cano\nVoces: E. Lladó, N. Ortega\n\n<b><i>Zumba la abeja\n</i></b>Letra y música: A. Fabra\nVoces: E. Lladó, N. Ortega\n\n<b><i>Cumpleaños feliz\n</i></b>Letra y música: popular\nVoces: E. Lladó, N. Ortega\n\n<b>Canciones en inglés \n</b>© Editorial Galdanix, S. A.\nProducción: P. Hamilton, M. Ribas\nGrabación: P. Hamilton, M. Ribas\n\n<b><i>Show me!\n</i></b>Letra, música y voces: P. Hamilton, M. Ribas\n\n<b><i>I am happy\n</i></b>Letra, música y voces: P. Hamilton, M. Ribas\n\n<b><i>Red, yellow, green\n</i></b>Letra, música y voces: P. Hamilton, M. Ribas\n\n<b><i>Hello Morris!\n</i></b>Letra, música y voces: P. Hamilton, M. Ribas\n\n<b><i>Sun, Sun\n</i></b>Letra, música y voces: P. Hamilton, M. Ribas\n\n<b><i>Hello Olly!\n</i></b>Letra, música y voces: P. Hamilton, M. Ribas\n\n<b><i>I like to be at home\n</i></b>Letra, música y voces: P. Hamilton, M. Ribas\n\n<b><i>On the farm\n</i></b>Letra, música y voces: P. Hamilton, M. Ribas\n\n<b><i>Colours\n</i></b>Letra, música y voces: P. Hamilton, M. Ribas\n\n<b><i>Fun in the Sun\n</i></b>Letra, música y voces: P. Hamilton, M. Ribas\n\n<b>Hábitos\n</b>© Editorial Galdanix, S. A.\nContenidos: Equipo Galdanix\nImágenes: Y. Font\nProgramación: Garbenor editorial, S. L.\nLetra de las canciones: S. Riera\nMúsica: Q. Rubio\nVoces: B. Domènech, A. Fabra\nArreglos y producción musical: Q. Rubio, B. Rubio, S. Mas\nMezclas y mastering musical: Q. Rubio\nGrabación musical: Rubio Productions\n\n<b>Bits\n</b>Imágenes: Thinkstock\nLocución en castellano: C. Serra\nLocución en inglés: H. Brooks\nTraducción al inglés: P. Hamilton, M. Ribas\n\nPolítica de privacidad\n<u>Aquí puede consultar la política de privacidad de Editorial Galdanix.</u>"}, 
			{"VAL", "Desenvolupament de l'app: Garbenor Editorial, S. L.\nDisseny: Garbenor Editorial, S. L., Pau Soler, Ferrer & Vidal\n\n<b>Interactius\n</b>© Editorial Galdanix, S. A.\nContinguts: Equip Galdanix\nLocució en català: Carla Serra\nLocució en anglès: Helen Brooks\nTraducció a l'anglès: Peter Hamilton, Montse Ribas\nImatges: Irene Castell, Laia Pons, Thinkstock\nProgramació: Garbenor Editorial S. L.\n\n<b>Jocs de falda\n</b>© Editorial Galdanix, S. A.\nGuió i producció: Titelles Pamipipa\n\n<b>Videocontes\n</b>© Editorial Galdanix, S. A.\nGuió i producció: Editorial Galdanix, S. A.\nIl·lustració: Laia Pons\nLocució en català: Glòria Vilalta\nLocució en anglès: Helen Brooks\nTraducció a l'anglès: Peter Hamilton, Montse Ribas\nMúsica: Oriol Puig\nEstudi de gravació: Utopic\nMuntatge audiovisual: Marc Duran\n\n<b>Cançons en català\n</b>© Editorial Galdanix, S. A.\nArranjaments i producció musical: Quim Rubio, Bernat Rubio, Sergi Mas\nMescles i masterització musical: Quim Rubio\nGravació musical: Rubio Productions\n\n<b><i>El ratolí\n</i></b>Lletra i música: Albert Fabra\nVeus: El Pot Petit\n\n<b><i>Cargol treu banya</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>La castanyera</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>L'esquirol</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>Ara ve Nadal</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>Cric catacrec</i>\n</b>Lletra i música: popular americana\nVeus: El Pot Petit\n\n<b><i>Els Reis de l'Orient</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>Ai, quin fred que fa!</i>\n</b>Lletra i música: Clara Miró, Pere J. Sala\nVeus: El Pot Petit\n\n<b><i>Ara arriba Carnestoltes</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>Marieta vola, vola</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>La mona rodona</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>Surt sol solet</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>Personatges</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>Els ocells han arribat</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>Cançó d'anar a nedar</i>\n</b>Lletra i música: Clara Miró, Pere J. Sala\nVeus: El Pot Petit\n\n<b><i>Moltes felicitats</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>El mussol</i>\n</b>Lletra: Arnau Costa\nMúsica: Víctor Roig\nVeus: El Pot Petit\n\n<b><i>Ja ha arribat la tardor</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>La rumba de les castanyes</i>\n</b>Lletra i música: El Pot Petit\nVeus: El Pot Petit\n\n<b><i>Els panellets</i>\n</b>Lletra i música: Albert Fabra\nVeus: El Pot Petit\n\n<b><i>La casa tota petita</i>\n</b>Lletra i música: Henri Dubois\nAdaptació: Eduard Valls\nVeus: El Pot Petit\n\n<b><i>M'agrada la tardor</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>Campaneta la ning-ning</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>Amb la llum del fanalet</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>Quan tres oques van al camp</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>Sol, solet</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>La festa</i>\n</b>Lletra i música: Supermúsics\nVeus: El Pot Petit\n\n<b><i>Visca la mona de Pasqua</i>\n</b>Lletra: Teresa Camps\nMúsica: Quim Rubio\nVeus: El Pot Petit\n\n<b><i>Mengem de tot</i>\n</b>Lletra i música: Albert Fabra\nVeus: El Pot Petit\n\n<b><i>Benvinguda primavera</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>Un drac ferotge</i>\n</b>Lletra i música: Albert Fabra\nVeus: El Pot Petit\n\n<b><i>Els cavallers</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b><i>El jardí del pare</i>\n</b>Lletra i música: tradicional francesa\nAdaptació: Júlia Ferran\nVeus: El Pot Petit\n\n<b><i>La primavera</i>\n</b>Lletra i música: Ramon Prat\nVeus: El Pot Petit\n\n<b><i>Una mosca empipadora</i>\n</b>Lletra i música: Ramon Prat\nVeus: El Pot Petit\n\n<b><i>Floretes</i>\n</b>Lletra i música: Albert Fabra\nVeus: El Pot Petit\n\n<b><i>M'agrada el Sol</i>\n</b>Lletra i música: Gerard Bosch\nVeus: El Pot Petit\n\n<b><i>Les petites formiguetes</i>\n</b>Lletra i música: Eduard Valls\nVeus: El Pot Petit\n\n<b><i>Zum, fa l'abella</i>\n</b>Lletra i música: Albert Fabra\nVeus: El Pot Petit\n\n<b><i>Moltes felicitats</i>\n</b>Lletra i música: popular\nVeus: El Pot Petit\n\n<b>Cançons en anglès\n</b>© Editorial Galdanix, S. A.\nProducció: Peter Hamilton, Montse Ribas\nGravació: Peter Hamilton, Montse Ribas\n\n<b><i>Show me!</i>\n</b>Lletra, música i veus: Peter Hamilton, Montse Ribas\n\n<b><i>I am happy</i>\n</b>Lletra, música i veus: Peter Hamilton, Montse Ribas\n\n<b><i>Red, yellow, green</i>\n</b>Lletra, música i veus: Peter Hamilton, Montse Ribas\n\n<b><i>Hello Morris!</i>\n</b>Lletra, música i veus: Peter Hamilton, Montse Ribas\n\n<b><i>Sun, Sun</i>\n</b>Lletra, música i veus: Peter Hamilton, Montse Ribas\n\n<b><i>Hello Olly!</i>\n</b>Lletra, música i veus: Peter Hamilton, Montse Ribas\n\n<b><i>I like to be at home</i>\n</b>Lletra, música i veus: Peter Hamilton, Montse Ribas\n\n<b><i>On the farm</i>\n</b>Lletra, música i veus: Peter Hamilton, Montse Ribas\n\n<b><i>Colours</i>\n</b>Lletra, música i veus: Peter Hamilton, Montse Ribas\n\n<b><i>Fun in the Sun</i>\n</b>Lletra, música i veus: Peter Hamilton, Montse Ribas\n\n<b>Hàbits\n</b>© Editorial Galdanix, S. A.\nContinguts: Equip Galdanix\nImatges: Yolanda Font\nProgramació: Garbenor Editorial S. L.\nLletra de les cançons: Sílvia Riera\nMúsica: Quim Rubio\nVeus: Berta Domènech, Albert Fabra\nArranjaments i producció musical: Quim Rubio, Bernat Rubio, Sergi Mas\nMescles i masterització musical: Quim Rubio\nGravació musical: Rubio Productions\n\n<b>Bits\n</b>Imatges: Thinkstock\nLocució en català: Carla Serra\nLocució en anglès: Helen Brooks\nTraducció a l'anglès: Peter Hamilton, Montse Ribas\n\nPolítica de privacitat\n<u>Ací podeu consultar la política de privacitat d'Editorial Galdanix.</u>"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "colours"}, 
		}},
		{ kCargando, new Dictionary<string, string>() {
			{"ES", "Cargando"},
			{"VAL", "Carregant"}, 
			{"GAL", "GA"}, 
			{"EU", "EU"},
			{"EN", "colours"}, 
		}}	
	};
	
	/// <summary>
	/// Returns the text for _key in the language currently held in GameState.Instance.Language. It
	/// scans the table's keys for an exact match; if the matching row has a column for that
	/// language, it returns that column's text, and otherwise it returns string.Empty. Traced: with
	/// Language "ES", getLocalizedMessageForKey(kAnyos) finds the kAnyos row and returns "años";
	/// with Language "EN", the same call returns "EN". Unlike getLocalizedMessageForKeyAndLanguage,
	/// this method does not rewrite "CAT", so a current language of "CAT" finds no column and
	/// returns string.Empty.
	/// </summary>
	public static string getLocalizedMessageForKey(string _key) {
		// Starts as string.Empty, and that is the value returned when no row matches _key or the
		// matched row lacks the language column. A missing translation therefore shows as an empty
		// string, never as null, and never as the key text.
		string localizedMessage = string.Empty;
		// A linear scan over every outer key up to the match, rather than a direct dictionary
		// lookup. Since outer keys are unique and string.Equals is the same ordinal comparison the
		// dictionary uses, the result is the same as indexing directly; only the number of
		// comparisons differs. Dictionary key order has no effect on the result, because at most
		// one key can match.
		foreach (string key in dictLocalizedMessages.Keys) {
			// string.Equals(string) compares ordinally and is case-sensitive: "kInfo" matches, but
			// "KINFO" or "kinfo" do not. A null _key never equals a stored key, so a null argument
			// passes through the whole scan without a match and the method returns string.Empty
			// instead of throwing.
			if (key.Equals(_key)) {
				// GameState.Instance.Language must not be null. ContainsKey on a Dictionary throws
				// ArgumentNullException for a null key, so a null language would stop this method
				// with an exception rather than an empty result. The check comes before the
				// indexer on the next line because indexing a missing code throws
				// KeyNotFoundException; with the check, a missing code just leaves the empty
				// default.
				if (dictLocalizedMessages[key].ContainsKey(GameState.Instance.Language)) {
					// Reads GameState.Instance.Language a second time to index the row. The
					// indexer cannot throw here as long as the property returns the same code it
					// did during the ContainsKey check. Example: key kInfo with Language "VAL"
					// sets localizedMessage to "Informació".
					localizedMessage = dictLocalizedMessages[key][GameState.Instance.Language];
				}
				// Leaves the scan as soon as the key matches, whether or not the language column
				// existed. No other row can carry the same key, so scanning further could never
				// change the result, and a missing column does not fall through to some other row.
				break;
			}
		}
		// The result is the row's text or string.Empty, never null, as long as every stored text
		// is non-null, which holds for the string literals in the table.
		return localizedMessage;
	}
	
	/// <summary>
	/// Returns the text for _key in an explicitly given language, independent of
	/// GameState.Instance.Language. It differs from getLocalizedMessageForKey in two ways: the
	/// language comes from the caller, and "CAT" is first rewritten to "VAL". Traced:
	/// (kSinInternet, "CAT") becomes (kSinInternet, "VAL") and returns "Sense connexió a
	/// Internet."; (kSinInternet, "EN") returns "EN"; ("kUnknown", "ES") matches no row and returns
	/// string.Empty.
	/// </summary>
	public static string getLocalizedMessageForKeyAndLanguage(string _key, string _language) {
		// Starts as string.Empty and stays that way when the key is not found or the requested
		// language has no column in the matched row. For example, "FR" or a lower-case "es" finds
		// no column and gives string.Empty.
		string localizedMessage = string.Empty;
		// _language must not be null, because calling Equals on it is the first use and would
		// throw NullReferenceException. The comparison is exact and case-sensitive, so only "CAT"
		// is rewritten; "cat" or "Cat" are left as they are and, having no column of their own,
		// yield string.Empty.
		if (_language.Equals("CAT")){
			// The table has no CAT column, so Catalan requests are served from the VAL column.
			// Reassigning the parameter changes only this method's local copy; the caller's
			// variable still holds "CAT" after the call.
			_language = "VAL";
		}
		// The same linear scan as in getLocalizedMessageForKey: it walks the outer keys until one
		// equals _key. Because keys are unique and compared ordinally, the outcome is the same as
		// a direct dictionary lookup.
		foreach (string key in dictLocalizedMessages.Keys) {
			// Ordinal, case-sensitive match; a null _key never matches, so it yields string.Empty
			// rather than an exception. The rewrite of "CAT" above has already happened, so the
			// language used from here on is "VAL" in that case.
			if (key.Equals(_key)) {
				// ContainsKey guards the indexer on the next line, which would throw
				// KeyNotFoundException for a code the row lacks. The earlier Equals call already
				// rules out a null _language, so ContainsKey cannot throw ArgumentNullException
				// here.
				if (dictLocalizedMessages[key].ContainsKey(_language)) {
					// Copies the matched row's text for the requested code. Example: key
					// kBitsNamesForAge2_45 with "EN" sets localizedMessage to "Frog"; with "VAL"
					// (or "CAT" before the rewrite) it sets "Granota".
					localizedMessage = dictLocalizedMessages[key][_language];
				}
				// Stops at the first matching key, whether or not the language column was there.
				// No later row can match the same key, so continuing would only add comparisons.
				break;
			}
		}
		// Returns the found text or string.Empty. Callers that need to tell a missing translation
		// from a deliberately empty one cannot do so from this value, because both cases come back
		// as string.Empty.
		return localizedMessage;
	}
}
