/*
 * Holds fixed karaoke data as static members of a struct: for each song key, an inner map from a
 * time in seconds to the lyric line for that time, plus arrays of song titles per level. Three
 * lookup methods read CurrentLevelSelected from GameState.Instance on every call and return one of
 * these tables. Every branch of the two lyric lookups resolves to the single level 1 dictionary,
 * while the title lookup picks between separate arrays. The static initializers build all tables
 * before first use, and callers get the shared instances themselves, so a change made through any
 * returned reference is seen by every later caller.
 */
using System.Collections.Generic;
using UnityEngine;

//Keys: time numbers (in seconds)
//Values: lyrics
public struct KaraokeLyrics
{
    //LEVEL 1
    public static Dictionary<string, Dictionary<float, string>> dictKaraokeLyricsForLevel1 = new Dictionary<string, Dictionary<float, string>>()
    {
        { "Karaoke1_1", new Dictionary<float, string>()
            {
                { 1f, "Tu Palabra me da vida" },
                { 2f, "confío en ti Señor" },
                { 3f, "tu palabra es eterna" },
                { 4f, "en ella esperare." },

                { 5f, "Dichoso el que, con vida intachable," },
                { 6f, "camina en la ley del Señor;" },
                { 7f, "dichoso el que, guardando sus preceptos," },
                { 8f, "lo busca de todo corazón." },

                { 9f, "Tu Palabra me da vida" },
                { 10f, "confío en ti Señor" },
                { 15f, "tu palabra es eterna" },
                { 18f, "en ella esperare." }
            }
        },
        { "Karaoke1_2", new Dictionary<float, string>()
            {
                { 6f, "Sol y luna, bendecid al Señor." },
                { 11f, "Astros del cielo, bendecid al Señor." },
                { 15f, "Lluvia y rocío, bendecid al Señor." },
                { 20f, "Vientos todos, bendecid al Señor." },
                { 24f, "Ben, ben, ben, bendecid al Señor." },
                { 28f, "Ben, ben, ben, bendecid al Señor." },
                { 31f, "Ben, ben, ben, bendecid al Señor." },
                { 35f, "Ben, ben, ben, bendecid al Señor." },

                { 46f, "Fuego y calor, bendecid al Señor." },
                { 51f, "Fríos y heladas, bendecid al Señor." },
                { 56f, "Luz y tinieblas, bendecid al Señor." },
                { 60f, "Rayos y nubes, bendecid al Señor." },
                { 64f, "Ben, ben, ben, bendecid al Señor." },
                { 68f, "Ben, ben, ben, bendecid al Señor." },
                { 71f, "Ben, ben, ben, bendecid al Señor." },
                { 75f, "Ben, ben, ben, bendecid al Señor." },

                { 86f, "Ángeles y santos, bendecid al Señor." },
                { 91f, "Hijos de Dios, bendecid al Señor." },
                { 96f, "Mares y ríos, bendecid al Señor." },
                { 100f, "Aves del cielo, bendecid al Señor." },
                { 104f, "Ben, ben, ben, bendecid al Señor." },
                { 108f, "Ben, ben, ben, bendecid al Señor." },
                { 112f, "Ben, ben, ben, bendecid al Señor." },
                { 115f, "Ben, ben, ben, bendecid al Señor." }
            }
        },
        { "Karaoke1_3", new Dictionary<float, string>()
            {
                { 6f, "Por nuestro santo Bautismo" },
                { 11f, "nacimos a la vida de la gracia." },
                { 15f, "Por nuestro santo Bautismo" },
                { 19f, "volvimos a la amistad con Dios." },
                { 23f, "Por nuestro santo Bautismo" },
                { 27f, "fuimos liberados del pecado." },
                { 31f, "Por nuestro santo Bautismo" },
                { 35f, "estamos llamados a ser santos." },
                { 43f, "Por nuestro santo Bautismo" },
                { 46f, "nos incorporamos a la Iglesia." },
                { 50f, "Por nuestro santo Bautismo" },
                { 53f, "somos hijos de nuestro Padre Dios." }
            }
        },
        { "Karaoke1_4", new Dictionary<float, string>()
            {
                { 4f, "Sé que Dios está" },
                { 6f, "aquí, allí y allá." },
                { 11.5f, "Él es siempre el centro." },
                { 14f, "¡Lo siento aquí dentro!" },
                { 19f, "Dios está en el cariño," },
                { 23f, "en la risa de un niño," },
                { 27f, "en un abrazo tierno" },
                { 31f, "y un refugio en invierno." },
                { 35f, "Sé que Dios está" },
                { 36f, "aquí, allí y allá." },
                { 43f, "Él es siempre el centro." },
                { 45f, "¡Lo siento aquí dentro!" },
                { 50.5f, "Dios está en la mirada" },
                { 54f, "del que no tiene nada" },
                { 59f, "y todo te lo ofrece," },
                { 63f, "está en la flor que crece." },
                { 66f, "Sé que Dios está" },
                { 68f, "aquí, allí y allá." },
                { 74f, "Él es siempre el centro." },
                { 76f, "¡Lo siento aquí dentro!" },
                { 82f, "Dios está aquí al ladito," },
                { 86f, "cuando lo necesito." },
                { 90f, "Está en esta canción" },
                { 94f, "y aquí, en mi corazón." },
                { 98f, "Sé que Dios está" },
                { 99f, "aquí, allí y allá." },
                { 105.5f, "Él es siempre el centro." },
                { 108f, "¡Lo siento aquí dentro!" }
            }
        },
        { "Karaoke1_5", new Dictionary<float, string>()
            {
                { 0f, "La Virgen sueña caminos, está a la espera; " },
                { 1f, "la Virgen sabe que el niño, está muy cerca. " },
                { 2f, "De Nazaret a Belén hay una senda; " },
                { 3f, "por ella van los que creen, en las promesas. " },
                { 4f, "Los que soñáis y esperáis, la buena nueva, " },
                { 5f, "abrid las puertas al Niño, que está muy cerca. " },
                { 6f, "El Señor, cerca está; él viene con la paz " },
                { 7f, "El Señor cerca está; él trae la verdad. " },
                { 8f, "En estos días del año, el pueblo espera " },
                { 9f, "que venga pronto el Mesías, a nuestra tierra. " },
                { 10f, "En la ciudad de Belén, llama a las puertas, " },
                { 11f, "pregunta en las posadas, y no hay respuesta. " },
                { 12f, "Los que soñáis y esperáis, la buena nueva," },
                { 13f, "abrid las puertas al Niño, que está muy cerca. " },
                { 14f, "El Señor, cerca está; él viene con la paz " },
                { 15f, "El Señor cerca está; él trae la verdad. " },
                { 16f, "La tarde ya lo sospecha: está alerta. " },
                { 17f, "El sol le dice a la luna, que no se duerma. " },
                { 18f, "A la ciudad de Belén, vendrá una estrella, " },
                { 19f, "vendrá con todo el que quiera, cruzar fronteras. " },
                { 20f, "Los que soñáis y esperáis, la buena nueva, " },
                { 21f, "abrid las puertas al Niño, que está muy cerca. " },
                { 22f, "El Señor, cerca está; él viene con la paz " },
                { 23f, "El Señor cerca está; él trae la verdad. " },
                { 24f, "El Señor, cerca está; él viene con la paz " },
                { 25f, "El Señor cerca está; él trae la verdad. " }
            }
        },
        { "Karaoke1_6", new Dictionary<float, string>()
            {
                { 3f, "Niño lindo, ante ti me rindo." },
                { 8f, "Niño lindo, eres tú mi Dios." },
                { 13f, "Niño lindo, ante ti me rindo." },
                { 17f, "Niño lindo, eres tú mi Dios." },
                { 22f, "Niño lindo, ante ti me rindo." },
                { 27f, "Niño lindo, eres tú mi Dios." },
                { 31f, "Ésa es tu hermosura," },
                { 34f, "ése es tu candor," },
                { 37f, "el alma me roba, " },
                { 39f, "el alma me roba," },
                { 42f, "me roba el amor." },
                { 44f, "Ésa es tu hermosura," },
                { 47f, "ése es tu candor," },
                { 49f, "el alma me roba, " },
                { 52f, "el alma me roba," },
                { 54f, "me roba el amor." },
                { 57f, "Niño lindo, ante ti me rindo." },
                { 60f, "Niño lindo, eres tú mi Dios." },
                { 65f, "Niño lindo, ante ti me rindo." },
                { 69f, "Niño lindo, eres tú mi Dios." },
                { 76f, "Niño lindo, ante ti me rindo." },
                { 81f, "Niño lindo, eres tú mi Dios." },
                { 86f, "Con tus ojos lindos," },
                { 88f, "Jesús mírame," },
                { 91f, "y sólo con eso, " },
                { 93f, "y sólo con eso," },
                { 96f, "me consolaré." },
                { 98f, "Con tus ojos lindos," },
                { 101f, "Jesús mírame," },
                { 103f, "y sólo con eso, " },
                { 105f, "y sólo con eso," },
                { 108f, "me consolaré." },
                { 110f, "Niño lindo, ante ti me rindo." },
                { 115f, "Niño lindo, eres tú mi Dios." },
                { 120f, "Niño lindo, ante ti me rindo." },
                { 125f, "Niño lindo, eres tú mi Dios." },
                { 130f, "Niño lindo, ante ti me rindo." },
                { 135f, "Niño lindo, eres tú mi Dios." }
            }
        },
        { "Karaoke1_7", new Dictionary<float, string>()
            {
                { 5f, "Campana sobre campana" },
                { 9f, "y sobre campana una." },
                { 13f, "Asómate a la ventana " },
                { 18f, "verás al niño en la cuna." },
                { 22f, "Belén, campanas de Belén, que los ángeles tocan," },
                { 27f, "¿qué nuevas me traéis?" },
                { 31f, "Recogido tu rebaño, ¿adónde vas pastorcillo?" },
                { 40f, "Voy a llevar al portal requesón, manteca y vino." },
                { 48f, "Belén, campanas de Belén, que los ángeles tocan," },
                { 54f, "¿qué nuevas me traéis?" },
                { 62f, "Campana sobre campana y sobre campana dos." },
                { 70f, "Asómate a esa ventana porque está naciendo Dios." },
                { 79f, "Belén, campanas de Belén, que los ángeles tocan," },
                { 84f, "¿qué nuevas me traéis?" },
                { 88f, "Recogido tu rebaño, ¿adónde vas pastorcillo?" },
                { 96f, "Voy a llevar al portal requesón, manteca y vino." },
                { 105f, "Belén, campanas de Belén, que los ángeles tocan," },
                { 110f, "¿qué nuevas me traéis?" },
                { 118f, "Campana sobre campana y sobre campana tres." },
                { 127f, "En una cuna a esa hora el Niño va a aparecer." },
                { 136f, "Belén, campanas de Belén, que los ángeles tocan," },
                { 140f, "¿qué nuevas me traéis?" }
            }
        },
        { "Karaoke1_8", new Dictionary<float, string>()
            {
                { 0f, "En el taller de Nazaret," },
                { 1f, "pequeño y pobre taller," },
                { 2f, "en su labor esta José" },
                { 3f, "y el Niño quiere aprender." },
                { 4f, "Labora y canta," },
                { 5f, "la esposa del carpintero," },
                { 6f, "y el mundo entero" },
                { 7f, "sonríe y canta también." },

                { 8f, "En el taller de Nazaret" },
                { 9f, "pequeño y pobre taller" },
                { 10f, "silencio y paz, amor y fe" },
                { 11f, "Jesús, María y José." },
                { 12f, "Labora y canta," },
                { 13f, "la esposa del carpintero," },
                { 14f, "y el mundo entero" },
                { 15f, "sonríe y canta también." },

                { 16f, "En el taller de Nazaret" },
                { 17f, "pequeño y pobre taller" },
                { 18f, "verás a Dios, jugar, crecer," },
                { 19f, "rezar y obedecer." },
                { 20f, "Labora y canta," },
                { 21f, "la esposa del carpintero," },
                { 22f, "y el mundo entero" },
                { 23f, "sonríe y canta también." }
            }
        },
        { "Karaoke1_9", new Dictionary<float, string>()
            {
                { 1f, "Dios es amor, la Biblia lo dice." },
                { 2f, "Dios es amor, San Pablo lo repite." },
                { 3f, "Dios es amor, búscalo y verás: " },
                { 4f, "en el capítulo cuarto, " },
                { 5f, "versículo ocho, " },
                { 6f, "primera de Juan." },
                { 7f, "En el capítulo cuarto, " },
                { 8f, "versículo ocho, " },
                { 9f, "primera de Juan." },
                { 10f, "Quiero, Señor, cantar de alegría." },
                { 11f, "Quiero, Señor, amarte noche y día." },
                { 12f, "Quiero, Señor, apoyarme en ti:" },
                { 13f, "Porque me amas primero," },
                { 14f, "tu amor me ha creado " },
                { 15f, "y vigilas por mí." },
                { 16f, "Porque me amas primero," },
                { 17f, "tu amor me ha creado " },
                { 18f, "y vigilas por mí." },
                { 19f, "Dios es amor, la Biblia lo dice." },
                { 20f, "Dios es amor, San Pablo lo repite." },
                { 21f, "Dios es amor, búscalo y verás: " },
                { 22f, "en el capítulo cuarto, " },
                { 23f, "versículo ocho, " },
                { 24f, "primera de Juan." },
                { 25f, "En el capítulo cuarto, " },
                { 26f, "versículo ocho, " },
                { 27f, "primera de Juan." },
                { 28f, "Canto al saber que eres mi amigo." },
                { 29f, "Canto al saber que siempre estás conmigo. " },
                { 30f, "Canto al saber que me ayudarás:" },
                { 31f, "Que aunque de ti " },
                { 32f, "yo me olvide," },
                { 33f, "jamás a tus hijos " },
                { 34f, "nos olvidarás." },
                { 35f, "Que aunque de ti " },
                { 36f, "yo me olvide," },
                { 37f, "jamás a tus hijos " },
                { 38f, "nos olvidarás." },
                { 39f, "Dios es amor, la Biblia lo dice." },
                { 40f, "Dios es amor, San Pablo lo repite." },
                { 41f, "Dios es amor, búscalo y verás: " },
                { 42f, "en el capítulo cuarto, " },
                { 43f, "versículo ocho, " },
                { 44f, "primera de Juan." },
                { 45f, "En el capítulo cuarto, " },
                { 46f, "versículo ocho, " },
                { 47f, "primera de Juan." }
            }
        },
        { "Karaoke1_10", new Dictionary<float, string>()
            {
                { 7f, "Santo, santo, santo, " },
                { 14f, "santo es el Señor," },
                { 18f, "Dios del universo." },
                { 21f, "Llenos están el cielo y la tierra, " },
                { 28f, "llenos están de tu gloria." },
                { 33f, "Hosanna, hosanna, hosanna, " },
                { 45f, "hosanna en el cielo." },
                { 48f, "Hosanna, hosanna, hosanna, " },
                { 59f, "hosanna en el cielo." },
                { 62f, "Bendito el que viene, bendito," },
                { 69f, "bendito el que viene en nombre del Señor." },
                { 76f, "Hosanna, hosanna, hosanna, " },
                { 86f, "hosanna en el cielo." }
            }
        },
        { "Karaoke1_11", new Dictionary<float, string>()
            {
                { 1f, "Cantemos al amor de los amores, " },
                { 2f, "cantemos al Señor." },
                { 3f, "Dios está aquí, ¡venid adoradores, " },
                { 4f, "adoremos, a Cristo Redentor! " },
                { 5f, "¡Gloria a Cristo Jesús, " },
                { 6f, "cielos y tierra, bendecid al Señor. " },
                { 7f, "Honor y gloria a Ti, Rey de la gloria, " },
                { 8f, "amor por siempre a Ti, " },
                { 9f, "Dios del Amor! " },
                { 10f, "Cantemos al amor de los amores, " },
                { 11f, "cantemos al Señor." },
                { 12f, "Dios está aquí, ¡venid adoradores, " },
                { 13f, "adoremos, a Cristo en el altar!" },
                { 14f, "¡Gloria a Cristo Jesús, " },
                { 15f, "cielos y tierra, bendecid al Señor. " },
                { 16f, "Honor y gloria a Ti, Rey de la gloria, " },
                { 17f, "amor por siempre a Ti, " },
                { 18f, "Dios del Amor!" }
            }
        },
        { "Karaoke1_12", new Dictionary<float, string>()
            {
                { 1f, "Todo mi ser canta hoy" },
                { 2f, "por las cosas que hay en mí." },
                { 3f, "Gracias te doy, mi Señor," },
                { 4f, "Tú me haces tan feliz;" },
                { 5f, "Tú me has regalado tu amistad," },
                { 6f, "confío en Ti, me llenas de tu paz." },
                { 7f, "Tú me haces sentir tu gran bondad;" },
                { 8f, "yo cantaré por siempre tu fidelidad." },
                { 9f, "Gloria a Ti, Señor, por tu bondad." },
                { 10f, "Gloria, gloria, siempre cantaré tu fidelidad." },
                { 11f, "Gloria a Ti, Señor, por tu bondad." },
                { 12f, "Gloria, gloria, siempre cantaré tu fidelidad." },
                { 13f, "Siempre a tu lado estaré" },
                { 14f, "alabando tu bondad." },
                { 15f, "A mis hermanos diré" },
                { 16f, "el gran gozo que hallo en ti." },
                { 17f, "En Ti podrán siempre encontrar" },
                { 18f, "fidelidad, confianza y amistad." },
                { 19f, "Nunca fallará tu gran Amor," },
                { 20f, "ni tu perdón, me quieres tal como soy." },
                { 21f, "Gloria a Ti, Señor, por tu bondad." },
                { 22f, "Gloria, gloria, siempre cantaré tu fidelidad." },
                { 23f, "Gloria a Ti, Señor, por tu bondad." },
                { 24f, "Gloria, gloria, siempre cantaré tu fidelidad." }
            }
        },
        { "Karaoke1_13", new Dictionary<float, string>()
            {
                { 8f, "Háblame Señor," },
                { 12f, "Háblame Señor," },
                { 16f, "Háblame Señor," },
                { 19f, "que tu amigo escucha." },
                { 24f, "Háblame Señor," },
                { 28f, "Háblame Señor," },
                { 32f, "Háblame Señor," },
                { 35f, "que escucho tu voz." },
                { 41f, "Tú tienes palabras de vida," },
                { 49f, "Tú tienes palabras de verdad," },
                { 57f, "palabras de amor y esperanza," },
                { 65f, "que siempre yo quiero escuchar." },
                { 73f, "Háblame Señor," },
                { 76f, "Háblame Señor," },
                { 80f, "Háblame Señor," },
                { 84f, "que tu amigo escucha." },
                { 88f, "Háblame Señor," },
                { 92f, "Háblame Señor," },
                { 96f, "Háblame Señor," },
                { 99f, "que escucho tu voz." }
            }
        },
        { "Karaoke1_14", new Dictionary<float, string>()
            {
                { 5f, "Yo tengo el mejor de los amigos,\u00A0" },
                { 9f, "parapá, parapá, parapá." },
                { 11f, "Yo tengo el mejor de los amigos,\u00A0" },
                { 15f, "parapá, parapá, parapá." },
                { 17f, "Yo tengo el mejor de los amigos,\u00A0" },
                { 21f, "parapá, parapá, parapá." },
                { 23f, "Y se llama Jesús." },
                { 27f, "Tachín, tachín, tachín, tachín," },
                { 30f, "Tachín, tachín, tachín, tachín," },
                { 32f, "sin amigos no se puede vivir." },
                { 36.5f, "Tachín, tachín, tachín, tachín," },
                { 39f, "Tachín, tachín, tachín, tachín," },
                { 42f, "sin amigos no se puede vivir." },
                { 47f, "Y tanto mi amigo me quiere," },
                { 51f, "parapá, parapá, parapá." },
                { 53f, "Y tanto mi amigo me quiere," },
                { 56f, "parapá, parapá, parapá." },
                { 59f, "Y tanto mi amigo me quiere," },
                { 63f, "parapá, parapá, parapá." },
                { 65f, "que me salvó en la Cruz." },
                { 69f, "Tachín, tachín, tachín, tachín," },
                { 71f, "Tachín, tachín, tachín, tachín," },
                { 75f, "sin amigos no se puede vivir." },
                { 79f, "Tachín, tachín, tachín, tachín," },
                { 82f, "Tachín, tachín, tachín, tachín," },
                { 84f, "sin amigos no se puede vivir." },
                { 89f, "Si quieres de Jesús ser buen amigo," },
                { 92f, "parapá, parapá, parapá." },
                { 95f, "Si quieres de Jesús ser buen amigo," },
                { 99f, "parapá, parapá, parapá." },
                { 101f, "Si quieres de Jesús ser buen amigo," },
                { 105f, "parapá, parapá, parapá." },
                { 107f, "Su vida imitarás." }
            }
        },
        { "Karaoke1_15", new Dictionary<float, string>()
            {
                { 2f, "Un granito de trigo en la tierra acosté" },
                { 9f, "y dormido quedó." },
                { 13f, "Unos meses pasaron con agua, viento y sol" },
                { 20f, "y el grano despertó," },
                { 23f, "y el grano despertó," },
                { 27f, "Un verde tallo creció," },
                { 31f, "que en rubia espiga cuajó." },
                { 36f, "Y que al ritmo del viento entonaba esta canción:" },
                { 45f, "¡Ale, ale, ale, aleluya!" },
                { 49f, "como el grano despertó." },
                { 53f, "¡Ale, ale, ale, aleluya!" },
                { 57f, "el Señor resucitó." },
                { 62f, "¡Ale, ale, ale, aleluya!" },
                { 66f, "como el grano despertó." },
                { 71f, "¡Ale, ale, ale, aleluya!" },
                { 75f, "el Señor resucitó." }
            }
        },
        { "Karaoke1_16", new Dictionary<float, string>()
            {
                { 3f, "SIN KARAOKE" }
            }
        },
    };

    //METHODS

    public static Dictionary<string, Dictionary<float, string>> getLyricsDictionaryForCurrentLevel()
    {
        // The level number only chooses a branch, and cases 1, 2, 3 and the default all return the
        // same field. Level 3 or level 0 therefore both give the map whose keys run from
        // Karaoke1_1 to Karaoke1_16. The level is read before any branch, so if GameState.Instance
        // is null, this throws NullReferenceException even though the result would not depend on
        // the level.
        switch (GameState.Instance.CurrentLevelSelected)
        {
            // The level 1 map holds 16 song keys, Karaoke1_1 to Karaoke1_16, each with its own
            // inner dictionary. The collection initializers add entries one at a time, so a
            // repeated time inside one song throws ArgumentException while the static fields are
            // built. Two entries at 4f would do it, and so would a repeated song key. That error
            // then shows up as a TypeInitializationException on the first use of any static member
            // of this struct.
            case 1:
                return dictKaraokeLyricsForLevel1;
            // Levels 2 and 3 reuse the level 1 lyrics, so the returned map's keys still carry the
            // Karaoke1_ prefix for these levels. A key such as "Karaoke2_1" is not present in the
            // map returned here.
            case 2:
                return dictKaraokeLyricsForLevel1;
            case 3:
                return dictKaraokeLyricsForLevel1;
            // Any other level, such as 0, a negative number or 4, falls back to the same map, so
            // this method never returns null. The result is the field's own dictionary, not a
            // copy. Adding, removing or replacing entries in it, or in one of its inner maps,
            // changes what getLyricsForSong returns afterwards, because that method indexes the
            // same field.
            default:
                return dictKaraokeLyricsForLevel1;
        }
    }
    /// <summary>
    /// There are 16 titles, matching the 16 song keys both in count and in the order of the lyric
    /// content. Index 0, "Tu Palabra me da vida", opens Karaoke1_1's lyrics. Index 15, "Alma de
    /// Cristo", sits in the slot of Karaoke1_16, whose only entry is "SIN KARAOKE" at 3 seconds.
    /// Keeping the two tables in step keeps position i aligned with key Karaoke1_(i+1).
    /// </summary>
    public static string[] arraySongTitlesLevel1 = new string[]{"Tu Palabra me da vida", "Bendecid al Señor", "El Bautismo", "Dios está aquí", "La Virgen sueña caminos", "Niño lindo", "Campana sobre campana", "En el taller de Nazaret", "Dios es Amor", "Santo, santo, santo", "Cantemos al Amor de los amores", "Alabo tu bondad", "Háblame Señor", "El mejor de los amigos", "Un granito de trigo", "Alma de Cristo"};
    /// <summary>
    /// This field and the next are declared without an initializer, so each holds null until some
    /// code assigns it. getKarokeTitlesForCurrentLevel returns them as they are at the time of the
    /// call.
    /// </summary>
    public static string[] arraySongTitlesLevel2;
    public static string[] arraySongTitlesLevel3;
    /// <summary>
    /// Unlike the lyric lookups, the level here chooses among three distinct fields. The method
    /// returns the array reference itself, so a caller that writes into an element changes the
    /// titles seen by every later caller of this method.
    /// </summary>
    public static string[] getKarokeTitlesForCurrentLevel()
    {
        // The level is read fresh on each call, so the result follows the selection at the moment
        // of the call. A caller that keeps the array keeps the old level's titles after
        // CurrentLevelSelected changes. A null GameState.Instance throws NullReferenceException
        // here.
        switch (GameState.Instance.CurrentLevelSelected)
        {
            case 1:
                return arraySongTitlesLevel1;
            // The value returned for level 2 is whatever arraySongTitlesLevel2 holds right now,
            // which is null unless it has been assigned. Reading Length or indexing the result
            // then throws NullReferenceException in the caller.
            case 2:
                return arraySongTitlesLevel2;
            case 3:
                return arraySongTitlesLevel3;
            // Any level outside 1 to 3, such as 0 or 5, falls back to the level 1 titles, so an
            // out-of-range level still yields the 16 titles listed above.
            default:
                return arraySongTitlesLevel1;
         }
    }

    /// <summary>
    /// Returns the inner time-to-line map for one song. For example, "Karaoke1_4" gives a map whose
    /// key 11.5f holds "Él es siempre el centro." The lookup uses the dictionary indexer with the
    /// default string comparer, which is ordinal and case-sensitive. So "Karaoke1_17" or
    /// "karaoke1_4" throws KeyNotFoundException, and a null key throws ArgumentNullException. To
    /// probe a key without an exception, call TryGetValue on the map from
    /// getLyricsDictionaryForCurrentLevel.
    /// </summary>
    public static Dictionary<float, string> getLyricsForSong(string songKeyInDictionary)
    {
        // Every branch indexes the same level 1 dictionary, so the level never changes which song
        // a key resolves to. GameState.Instance is still read first, so a null instance throws
        // NullReferenceException even for a valid key.
        switch (GameState.Instance.CurrentLevelSelected)
        {
            case 1:
                // The inner maps are keyed by float, so reading a line by exact time needs the
                // same bit pattern as the stored key. The fractional times used here (11.5, 36.5,
                // 50.5 and 105.5) are exact in binary, but a clock value such as 11.499998f would
                // miss. Spacing also differs by song. Karaoke1_5 uses whole seconds 0 to 25, one
                // line per second, 26 entries in all. Karaoke1_2 leaves gaps of 3 to 11 seconds
                // between lines.
                return dictKaraokeLyricsForLevel1[songKeyInDictionary];
            case 2:
                return dictKaraokeLyricsForLevel1[songKeyInDictionary];
            case 3:
                return dictKaraokeLyricsForLevel1[songKeyInDictionary];
            default:
                // The default branch also returns the indexed map, so an unusual level still
                // resolves a valid key. For example, level 7 with "Karaoke1_16" returns the
                // one-entry map from 3f to "SIN KARAOKE", and "Karaoke1_9" returns 47 entries
                // keyed 1f to 47f.
                return dictKaraokeLyricsForLevel1[songKeyInDictionary];
        }
    }
}
