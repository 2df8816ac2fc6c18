/*
 * Holds static tables of song lyrics and song title keys, and picks among them by user age and a
 * language code. Six dictionaries map keys such as Cancion2_3_ES to lyric text, one for each age
 * (1 or 2) and each code ("ES", "VAL", "EN"). Two arrays list the localization title keys for each
 * age. The lyric and key getters read GameState.Instance.ActiveUserAge on every call, so their
 * result follows the current user without any stored selection. An unmatched age or language falls
 * back to the age-1 "ES" table or the age-1 key array. getSongTitlesForAgeAndLanguage instead
 * takes both age and language as arguments and resolves each title key through LocalizedMessages.
 */
using System.Collections.Generic;

/// <summary>
/// The struct carries no instance data. Every member is static, so all callers share one set of
/// tables, built once when the type is initialized. The fields are public and mutable. The getters
/// that return a dictionary or key array hand out these same objects, not copies. So an entry
/// added, removed or replaced through any returned object is seen by every later caller and by the
/// other getters.
/// </summary>
public struct OracionesLyrics{

	/// <summary>
	/// Age-1 lyrics for the "ES" code, with 16 entries keyed Cancion1_1_ES to Cancion1_16_ES. Each
	/// value holds a whole song as one string: \n ends a line and \n\n separates stanzas, so the
	/// line layout travels inside the text itself. Key numbers follow the same scheme as the title
	/// keys in arrayOracionesTitlesKeysAge1 (Cancion1_5_ES beside kCancionTitle1_5). The two key
	/// formats differ, so a title key cannot index this dictionary directly.
	/// </summary>
	public static Dictionary<string, string> dictOracionesLyricsAge1_ES = new Dictionary<string, string>()
	{
		
		{"Cancion1_1_ES", "Bajo la mesa hay un ratón, \ncome, come, come, un queso redondo, \nbajo la mesa hay un ratón, \ntiene una colita, el ratón glotón."},
		{"Cancion1_2_ES", "Caracol, col, col, \nsaca tus cuernos al sol,\nque tu padre y tu madre ya los sacó.\n\nCaracol, col, col,\nen cada ramita\nlleva una flor.\nQue viva la baba\nde aquel caracol."},
		{"Cancion1_3_ES", "Llueve, llueve sobre los tejados,\nse mojan las calles,\nse cubren de charcos.\n\nLlueve, llueve, llueve en mi jardín,\nse riegan las flores,\nesta es para mí.\n\nLlueve, llueve, llueve en la escuela,\nllévate el paraguas,\nlas botas de agua.\n\nLlueve, llueve bajo el cielo gris,\ndesde mi ventana\nyo me siento feliz."},
		{"Cancion1_4_ES", "Plim, plim, plim, plim,\nla ardilla saltó,\nplim, plim, plim, plim,\na ese tronco se subió.\n\nPlim, plim, plim, plim,\ny cogió una piña,\nplim, plim, plim, plim,\nmuy deprisa la comió."},
		{"Cancion1_5_ES", "Navidad, Navidad,\ndulce Navidad,\nla alegría de este día\nhay que celebrar."},
		{"Cancion1_6_ES", "Cric, catacrac, que frío hará.\nCric, catacrac, quiere nevar.\nCric, catacrac, un fuego haré\ny me calentaré."},
		{"Cancion1_7_ES", "Ya vienen los Reyes\npor los arenales.\nYa le traen al Niño\nmuy ricos pañales. (Bis)\n\nPampanitos verdes, hojas de limón,\nla Virgen María, madre del Señor.\n\nOro trae Melchor,\nincienso Gaspar\ny olorosa mirra\ntrae Baltasar. (Bis)\n\nPampanitos verdes, hojas de limón,\nla Virgen María, madre del Señor."},
		{"Cancion1_8_ES", "Es invierno y hace frío;\nen invierno no calienta el sol.\nEs invierno y cae lluvia,\ny el paisaje pierde su color.\n\nEl invierno llega en diciembre,\nen marzo se tiene que ir.\nEl sol calienta, las flores ya nacen,\n¡es primavera por fin!"},
		{"Cancion1_9_ES", "Hoy es carnaval y me voy a disfrazar.\nAires de fiesta alegran mi ciudad.\nUn viejo abrigo, un vestido de mamá.\n¡Hey!, todo vale si te vas a disfrazar.\nPorque hoy es carnaval.\n\nEs carnaval en la India, Venecia y Taiwán.\nEs carnaval para el niño que sabe soñar.\n\nTrae el carnaval la alegría de cantar.\nChicos y grandes preparan su disfraz.\nDe Aladín, de mago, de Tarzán,\nde pistolero, de hada o Supermán.\nPorque hoy es carnaval.\n\nEs carnaval en la India, Venecia y Taiwán.\nEs carnaval para el niño que sabe soñar. (Bis)"},
		{"Cancion1_10_ES", "Llegó primavera,\nla flor ya floreció,\nel sol ya calienta,\nlos días largos son.\n\nEl cielo es azul,\nlos campos verdes son,\nel trigo amarillo,\ntodo tiene color."},
		{"Cancion1_11_ES", "Mil huevos de Pascua vamos a comer;\ncon muchos colores los decoraré. (Bis)\n\nMil huevos de Pascua vamos a comer;\nson de chocolate: ¡ya verás qué bien! (Bis)\n\nMil huevos de Pascua vamos a comer;\nestán escondidos, los encontraré. (Bis)"},
		{"Cancion1_12_ES", "Sal solito, caliéntame un poquito,\npara hoy, para mañana,\npara toda la semana."},
		{"Cancion1_13_ES", "Pin Pon es un muñeco\nmuy guapo y de cartón,\nse lava la carita\ncon agua y con jabón.\n\nSe desenreda el pelo\ncon peine de marfil\ny, aunque se da tirones,\nno grita y dice ¡uy!\n\nPin Pon, dame la mano\ncon un fuerte apretón,\nque quiero ser tu amigo, \nPin Pon, Pin Pon, Pin Pon."},
		{"Cancion1_14_ES", "Llegó la primavera\ny los pájaros también.\n\nLlegó la primavera,\nflores vemos renacer.\n\nYa la saludan golondrinas,\nel ruiseñor y el colibrí.\n\nYa la saludan amapolas,\ntambién el lirio y el jazmín."},
		{"Cancion1_15_ES", "Chip, chap, chip, chap,\nven al agua, ven al agua.\nChip, chap, chip, chap,\nven al agua y a nadar.\n\nChip, chap, chip, chap,\nque me mojo, que me mojo.\nChip, chap, chip, chap,\nque me mojo al entrar.\n\nChip, chap, chip, chap,\nmueve un brazo, mueve el otro.\nChip, chap, chip, chap,\nlos dos brazos sin parar."},
		{"Cancion1_16_ES", "¡Mucha felicidad!\nTus amigos desean así:\nque lo pases muy bien,\nque cumplas muchos más.\n¡Mucha felicidad!"},
		
	};
	/// <summary>
	/// Age-1 lyrics returned when the language code is "VAL". It holds 16 entries, numbered in step
	/// with the "ES" table. Its keys end in _VAL even though the field name ends in _VA. A key here
	/// is the Spanish key with _ES replaced by _VAL, for example Cancion1_7_ES and Cancion1_7_VAL.
	/// </summary>
	public static Dictionary<string, string> dictOracionesLyricsAge1_VA = new Dictionary<string, string>()
	{
		
		{"Cancion1_1_VAL", "Sota la taula hi ha un ratolí \nmenja, menja, menja un tall de formatge. \nSota la taula hi ha un ratolí \nté la cua llarga i el nas petit."},
		{"Cancion1_2_VAL", "Cargol treu banya,\npuja a la muntanya.\nCargol treu vi,\npuja al muntanyí.\n\nCargol treu banya,\npuja a la muntanya.\nCargol bover,\njo també hi vindré!"},
		{"Cancion1_3_VAL", "Quan ve el temps\nde collir castanyes\nla castanyera, la castanyera,\nven castanyes de la muntanya\na la plaça de la ciutat.\n\nLa camisa li va petita,\nla faldilla li fa campana,\nles sabates li fan cloc-cloc\ni al ballar sempre gira així."},
		{"Cancion1_4_VAL", "Plim, plim, plim, plim,\nsalta l'esquirol,\nplim, plim, plim, plim,\ni de pressa puja al tronc.\n\nPlim, plim, plim, plim,\nagafa una pinya,\nplim, plim, plim, plim,\ni se la menja tot sol."},
		{"Cancion1_5_VAL", "Ara ve Nadal,\nmatarem el gall\ni a la tia Pepa\nn'hi darem un tall.\n\nAra ve Nadal,\nmatarem el porc\ni a la tia Pepa\nn'hi darem un tros.\n\nAra ve Nadal,\nmenjarem torrons\ni amb una guitarra\ncantarem cançons.\n\nAra ve Nadal,\nmatarem el gall\ni a la tia Pepa\nn'hi darem un tall."},
		{"Cancion1_6_VAL", "Cric catacrec, quin fred que fa, \ncric catacrec, que vol nevar, \ncric catacrec, fem un gran foc \ni escalfem-nos un poc."},
		{"Cancion1_7_VAL", "Els Reis de l'Orient \nporten coses, porten coses.\nEls Reis de l'Orient\nporten coses a la gent."},
		{"Cancion1_8_VAL", "Ai, quin fred que fa! \nAi, quina gebrada!\nTothom porta guants,\ngorres i bufandes."},
		{"Cancion1_9_VAL", "Ara arriba Carnestoltes, \ntots sortim a passejar,\nens posem una disfressa\nper saltar, cantar i ballar.\n\nTiro-liro, tiro-liro,\ntiro-liro, tirolà,\nquan arriba Carnestoltes,\ntots sortim a passejar."},
		{"Cancion1_10_VAL", "Marieta vola, vola, \ntu que portes camisola,\nsi m'ensenyes el camí del cel\net donaré pa i mel."},
		{"Cancion1_11_VAL", "La mona rodona aviat menjarem, \ni amb ous, farina i sucre la prepararem.\n\nLa mona rodona aviat menjarem,\ni de xocolata bé la farcirem.\n\nLa mona rodona aviat menjarem,\ni de xocolata no en deixarem!"},
		{"Cancion1_12_VAL", "Surt sol solet, tots tenim fred. \nVine per Sant Jordi, vine sol solet!\n\nSi tu no vens, no puc sortir,\nvine per Sant Jordi, vine al meu jardí!\n\nLa, la, la, la! La, la, la, la!\nVine per Sant Jordi, vine sol solet!"},
		{"Cancion1_13_VAL", "\u200BSant Jordi, la princesa, la rosa i el drac,\ndos van al darrere, dos van al davant. (Bis)\n\nSant Jordi és tot de ferro, la rosa és d’un jardí,\nel drac no menja pomes, la princeseta sí.\nSí! Sí! Sí!\nSant Jordi és tot de ferro, la rosa és d’un jardí.\n\nSant Jordi, la princesa, la rosa i el drac,\ndos van al darrere, dos van al davant. (Bis)\n\nEl drac té molta gana, ja és hora de dinar,\ns’empassa tres gallines amb un bon tros de pa.\nPa! Pa! Pa! Pa! Pa!\nEl drac té molta gana, ja és hora de dinar.\n\nSant Jordi, la princesa, la rosa i el drac,\ndos van al darrere, dos van al davant. (Bis)\n\nLa rosa i la princesa són molt bones amigues,\nperò mai no es fan petons per por de les espines.\nUi! Ui! Ui!\nPer por de les espines.\n\nSant Jordi, la princesa, la rosa i el drac,\ndos van al darrere, dos van al davant. (Bis)"},
		{"Cancion1_14_VAL", "Els ocells han arribat, \namb la primavera.\nI ara canten tot volant,\ntot reviu amb el seu cant.\nAi, quin goig poder cantar,\nés la primavera!"},
		{"Cancion1_15_VAL", "Xip, xap, xip, xap, \ntots a l'aigua,\ntots a l'aigua.\nXip, xap, xip, xap,\ntots volem venir a nedar.\n\nXip, xap, xip, xap,\nai que em mullo,\nai que em mullo.\nXip, xap, xip, xap,\nai que em mullo tot el cap.\n\nXip, xap, xip, xap,\nno m'esquitxis,\nno m'esquitxis.\nXip, xap, xip, xap,\nperquè estic molt constipat."},
		{"Cancion1_16_VAL", "Moltes felicitats, \net volem desitjar els teus amics,\nque t'ho passis molt bé\ni que facis molts anys.\nMoltes felicitats!"},
	};
	/// <summary>
	/// Age-1 English lyrics. It has only five entries, Cancion1_1_EN to Cancion1_5_EN, while there
	/// are sixteen age-1 title keys. So English keys numbered 6 to 16 are absent here. Reading one
	/// through the dictionary indexer throws KeyNotFoundException, while TryGetValue returns false.
	/// </summary>
	public static Dictionary<string, string> dictOracionesLyricsAge1_EN = new Dictionary<string, string>()
	{

		 {"Cancion1_1_EN", "Hello, Morris! Let's sing and dance!\nShow me your eyes, your nose and your mouth.\n\nEyes, eyes, eyes, eyes, \nnose, nose, nose, nose,\nmouth, mouth, mouth, mouth,\neverybody turn around.\n\nUp, up, down, down!\nEverybody turn around!\nUp, up, down, down!\nEverybody turn around!\n\nEars, ears, ears, ears,\ntail, tail, tail, tail,\nwhiskers, whiskers, whiskers, whiskers,\neverybody turn around!\n\nUp, up, down, down!\nEverybody turn around!\nUp, up, down, down!\nEverybody turn around!\n\nBye, bye, Morris!\nBye, bye!"},
		 {"Cancion1_2_EN", "If you're happy, everybody clap your hands.\nIf you're happy, everybody clap your hands.\nIf you're happy, clap your hands,\nIf you're happy, clap your hands,\nIf you're happy, everybody clap your hands.\n\nIf you're sad, everybody stamp your feet.\nIf you're sad, everybody stamp your feet.\nIf you're sad, stamp your feet,\nIf you're sad, stamp your feet,\nIf you're sad, everybody stamp your feet.\n\nI am eating in the kitchen with a spoon.\nI am eating in the kitchen with a spoon.\nI am eating in the kitchen,\nI am eating in the kitchen,\nI am eating in the kitchen with a spoon.\n\nI am sleeping in my room, don't make a noise.\nI am sleeping in my room, don't make a noise.\nI am sleeping in my room,\nI am sleeping in my room,\nI am sleeping in my room, don't make a noise.\n\nGood night!"},
		 {"Cancion1_3_EN", "Red! Everybody run to red! Run to red!\nRed! Everybody run to red! Run to red!\nClap your hands, turn around... and touch your head!\nVery good! Now say goodbye to red! Bye, bye red!\n\nYellow! Everybody run to yellow! Run to yellow!\nYellow! Everybody run to yellow! Run to yellow!\nClap your hands, touch your head... and say hello!\nWell done! Now say goodbye to yellow! Bye, bye, yellow!\n\nGreen! Everybody run to green! Run to green!\nGreen! Everybody run to green! Run to green!\nTouch your head and say hello... and touch your chin!\nWell done! Now say goodbye to green! \n\nAnd yellow and red, and touch your head, and turn around and say hello!"},
		 {"Cancion1_4_EN", "Children, look!\nHere comes Morris the Mouse!\nShall we play with Morris?\nYes? Ready?\n\nHello, Morris the Mouse!\nHello, Morris the Mouse!\nHello, Morris the Mouse!\nBlow a kiss to Morris the Mouse!\n\nRun, run, Morris the Mouse!\nRun, run, Morris the Mouse!\nRun, run, Morris the Mouse!\nBlow a kiss to Morris the Mouse!\n\nJump, jump, Morris the Mouse!\nJump, jump, Morris the Mouse!\nJump, jump, Morris the Mouse!\nBlow a kiss to Morris the Mouse!\n\nStop, stop, Morris the Mouse!\nStop, stop, Morris the Mouse!\nStop, stop, Morris the Mouse!\nA hug and a kiss for Morris the Mouse!\n\nBye, bye, Morris! Bye!"},
		 {"Cancion1_5_EN", "Sun, Sun, big and round.\nSun, Sun, big and round.\nSun, Sun, big and round.\nCome to me, come to me, Sun.\n\nI put on cream in the Sun.\nI put on cream in the Sun.\nI put on cream in the Sun.\nCome to me, come to me, Sun.\n\nI lie down in the Sun.\nI lie down in the Sun.\nI lie down in the Sun.\nCome to me, come to me, Sun.\nCome to me, come to me, Sun.\nCome to me, come to me, Sun."},
	};


	/// <summary>
	/// Age-2 lyrics for "ES", with 24 entries keyed Cancion2_1_ES to Cancion2_24_ES, one for each
	/// entry of arrayOracionesTitlesKeysAge2. The getters return it only when the age is 2 and the
	/// language code is exactly "ES".
	/// </summary>
	public static Dictionary<string, string> dictOracionesLyricsAge2_ES = new Dictionary<string, string>()
	{
		
		{"Cancion2_1_ES", "Un sabio que mira con gran interés, \nobserva, medita y calla después.\nBúho despistado,\nla noche se acaba y el sol ya ha llegado.\n\nCuando llega el día, se echa a dormir;\nla mágica noche lo invita a salir.\nBúho despistado,\nla noche se acaba y el sol ya ha llegado."},
		{"Cancion2_2_ES", "Mira, llegó el otoño,\nya caen las hojas,\nno ha salido el sol.\n\nMira, llegó el otoño,\nqué frío hace,\nya se fue el calor.\n\nMira, ya llegó el otoño,\nhay nubes,\npronto lloverá."},
		{"Cancion2_3_ES", "¡Vivan, vivan, vivan las castañas!\nTan blancas por dentro,\n¡qué buenas que están!\nSon frutos muy secos,\nque el otoño nos da.\n\n¡Vivan, vivan, vivan las castañas!\nAsadas y crudas,\n¡qué buenas que están!\nLos niños las toman,\ntambién por Navidad.\n\n¡Que vivan, vivan las castañas!\n¡Que vivan, qué buenas que están!"},
		{"Cancion2_4_ES", "Las uvas moradas \nlas voy a pisar,\ncon un pie delante \ny otro para atrás. \n\nDoy cuatro saltos\ny doy cuatro más,\nlas uvas moradas\nse van a chafar.\n\n¡Chas, chas!"},
		{"Cancion2_5_ES", "Yo tengo una casita\nque es así y así,\nque, cuando sale el humo,\nsale así y así,\nque, cuando quiero entrar,\nyo golpeo así y así,\nme limpio los zapatos,\nasí, así y así."},
		{"Cancion2_6_ES", "Las hojas del árbol\nel viento movió.\nEl pájaro trina\ncon gran ilusión.\n\nDe rama en rama\nla ardilla saltó.\nSubió por el tronco\naquel caracol."},
		{"Cancion2_7_ES", "Campana sobre campana,\ny sobre campana una,\nasómate a la ventana,\nverás al Niño en la cuna.\n\nBelén, campanas de Belén,\nque los ángeles tocan,\n¿qué nueva me traéis?"},
		{"Cancion2_8_ES", "Tan, tan, van por el desierto.\nTan, tan, Melchor y Gaspar.\nTan, tan, les sigue un negrito\nque todos le llaman el Rey Baltasar.\n\nTan, tan, vieron una estrella.\nTan, tan, la vieron brillar.\nTan, tan, tan pura y tan bella\nque todos la siguen a ver dónde va."},
		{"Cancion2_9_ES", "Tengo una vaca lechera,\nno es una vaca cualquiera,\nme da leche merengada,\n¡ay, qué vaca tan salada!\n¡Tolón, tolón!, ¡tolón, tolón!"},
		{"Cancion2_10_ES", "¡Que llueva, que llueva!,\nla Virgen de la Cueva,\nlos pajaritos cantan,\nlas nubes se levantan.\n\n¡Que sí, que no,\nque caiga un chaparrón\ncon azúcar y turrón!\n¡Que no me moje yo!"},
		{"Cancion2_11_ES", "Hoy súmate a esta fiesta,\nvamos todos a bailar.\nSaltaremos juntos,\ncantaremos sin parar.\n\nSalta, salta, salta,\nen fila y al compás.\nCanta, canta, canta,\nla, la, la, la, la, la, la.\n\nPara, para, para,\npara un poco a descansar,\npara, para, para,\nque la fiesta va a acabar."},
		{"Cancion2_12_ES", "¡Vivan los huevos de Pascua!\nVamos juntos a buscar;\ndeben de estar por aquí,\nyo los quiero encontrar."},
		{"Cancion2_13_ES", "Si comes verduras,\nmás sano estarás.\nSi comes de todo,\nmuy mayor te harás.\n\nCarne, fruta y pescado,\nleche y cereal,\nhuevos y ensaladas,\nlegumbres y pan."},
		{"Cancion2_14_ES", "De colores se visten los campos \nen la primavera.\nDe colores son los pajarillos\nque vienen de fuera.\nDe colores es el arco iris\nque vemos lucir.\nY, por eso, los grandes amores,\nde muchos colores, me gustan a mí.\n\nSi ellas son así, qué le voy a hacer yo,\ntodas para mí, son a cuál mejor.\nSi ellas son así, qué le voy a hacer yo,\ntodas para mí, todas para mí, \nson a cuál mejor."},
		{"Cancion2_15_ES", "Era un gato grande\nque hacía ron-ron,\nmuy acurrucado\nen su almohadón.\n\nCerraba los ojos,\nse hacía el dormido,\nmovía la cola\ncon aire aburrido.\n\nEra un ratoncito\nchiquito, chiquito\nque asomaba el morro\npor un agujerito.\n\nDesaparecía,\nvolvía a asomarse\ny daba un gritito\nantes de marcharse."},
		{"Cancion2_16_ES", "Los niños de este cole\nqueremos celebrar\neste Día del Libro\nde una forma especial.\nA leer, a leer,\npara pasarlo bien.\n\nEstamos en la clase\ny vamos a aprender\ny a conocer las letras\npara saber leer.\nA leer, a leer,\npara pasarlo bien."},
		{"Cancion2_17_ES", "La vida es tan maravillosa,\n¿por qué la has de estropear?\nLa Luna, el Sol, las estrellas,\nel aire, la tierra y el mar.\n\nMira las flores, de mil colores.\nSi las dejas, crecerán.\n\nLa vida es tan maravillosa,\n¿por qué la has de estropear?\n\nMira las aves y al rey de los mares.\nSus vidas dependen de ti.\n\nLa vida es tan maravillosa\ny tú la debes cuidar."},
		{"Cancion2_18_ES", "La primavera llegó,\nlo anuncia el ruiseñor.\nLa fiesta ya comenzó,\nestá en el corazón.\n\nEste es el tiempo de la alegría,\nde los colores y del amor.\nEste es el tiempo de la armonía,\nsuena en el aire esta canción.\n\nLa primavera llegó,\nlo anuncia el árbol en flor.\nLa lluvia ya comenzó,\nel campo reverdeció.\n\nEste es el tiempo de la alegría,\nde los colores y del amor.\nEste es el tiempo de la armonía,\nsuena en el aire esta canción."},
		{"Cancion2_19_ES", "Una mosca muy molesta\nse puso sobre mi pie\n(mi pierna, mi brazo, mi mano...);\nahora te voy a pillar.\nMosca, no te escaparás.\n\nA la una, a las dos y a las ¡ñac!\n¡Ay, no la pude agarrar!"},
		{"Cancion2_20_ES", "A mí me gusta pasear\ny encontrar florecitas,\ny encontrar florecitas,\nuouououo.\n\nA mí me gusta pasear\ny encontrar florecitas,\ny encontrar florecitas.\n\nLas hay de color\nblanco, rosa o lila,\nlas hay amarillas\ny de cualquier color."},
		{"Cancion2_21_ES", "Me gusta el Sol, me gusta el Sol,\nporque da luz, porque da luz.\nMe gusta el Sol porque da luz.\n\nMe gusta el mar, me gusta el mar,\npara nadar, para nadar.\nMe gusta el mar para nadar."},
		{"Cancion2_22_ES", "Las pequeñas hormiguitas, por San Juan,\ncuando el trigo ya granó,\ny está segado y trillado,\nsalen negras y chiquitas\ny en fila van, en fila van, en fila van,\ny van bien ordenaditas.\nPor aquí, por allá,\nvan todas las hormiguitas.\nPor aquí, por allá,\nen todas partes están."},
		{"Cancion2_23_ES", "Zum, zumba la abeja,\nzum, zumba, volando va,\nzum, zumba, ¡me pica!,\nzum, zumba, ¡me dolerá! (Bis)\nMe picó, me picó\nen la mano (pierna, oreja, panza).\nMe picó, me picó,\n¡mucho me dolió!"},
		{"Cancion2_24_ES", "Cumpleaños feliz,\ncumpleaños feliz,\nte deseamos todos\ncumpleaños feliz."}
	};
	/// <summary>
	/// Age-2 lyrics for "VAL", with 24 entries whose keys end in _VAL. They are numbered in step
	/// with the age-2 "ES" table, so Cancion2_10_ES and Cancion2_10_VAL share a song number.
	/// </summary>
	public static Dictionary<string, string> dictOracionesLyricsAge2_VA = new Dictionary<string, string>()
	{
		
		{"Cancion2_1_VAL", "Un savi que mira amb ulls ben oberts. \nS'hi fixa, medita i mai no diu res.\nMussol despistat,\nla nit ja s'acaba i el sol ha arribat!\n\nNo el truquis de dia, que fa l'adormit.\nLi agrada la fosca, l'encís de la nit.\nMussol despistat,\nla nit ja s'acaba i el sol ha arribat!"},
		{"Cancion2_2_VAL", "Ja ha arribat la tardor\nés el temps de les castanyes.\nJa ha arribat la tardor\nja no tindrem més calor.\n\nMenjarem moltes castanyes,\npicarem petits pinyons. (Bis)"},
		{"Cancion2_3_VAL", "La castanyera i en Marrameu\ncullen castanyes, cullen castanyes.\nLa castanyera i en Marrameu\ncullen castanyes per tot arreu.\n\nA la plaça de la ciutat\nuna parada, una parada.\nA la plaça de la ciutat \nuna parada ja han muntat.\n\nCatacric, catacrac!\nLes castanyes, les castanyes.\nCatacric, catacrac!\nLes castanyes s’han torrat! (Bis)\n\nLes castanyes amb un tall\ndonen voltes, donen voltes.\nLes castanyes a dins del foc \nes fan molt a poc a poc.\n\nS’ha fet de nit i no en queda cap, \nni una castanya, ni una castanya. \nS’ha fet de nit i no en queda cap, \nen Marrameu se les ha menjat!"},
		{"Cancion2_4_VAL", "Fem, fem, fem,\nfem els panellets.\n\nFem, fem, fem,\nfem els panellets.\n\nAmetlles i sucre,\npinyons i ou,\namb la panxa buida\nsemblen més bons."},
		{"Cancion2_5_VAL", "Allà lluny hi ha una caseta,\naixí, així,\namb un fum que vola per la teuladeta,\naixí, així.\n\nTé uns prats amb herbeta i un petit arbret,\ni té una fonteta i té un jardinet,\ntralaralà, lalalalà,\ntot és petit, petit, molt petit, oidà.\n\nFem sonar la campaneta,\naixí, així,\ni entrem ben amables dins de la cambreta,\naixí, així.\n\nAi, quina tauleta i quin pianet,\nquina cadireta i quin bressolet,\ntralaralà, lalalalà,\ntot és petit, petit, molt petit, oidà."},
		{"Cancion2_6_VAL", "M'agrada la tardor,\nperquè els arbres es desfullen,\nm'agrada la tardor,\nvirondeta virondó.\n\nGroc, groc, groc,\ngroc, groc, groc,\ngrogues i seques són les fulles.\n\nGroc, groc, groc,\ngroc, groc, groc,\ngrogues, vermelles i marrons!"},
		{"Cancion2_7_VAL", "Campaneta la ning-ning,\njo l'amago, jo l'amago.\nCampaneta la ning-ning,\njo l'amago, jo la tinc. (Bis)\n\nSi la tinc, no la tindré,\ncampaneta, campaneta,\nSi la tinc, no la tindré,\ncampaneta amagaré. (Bis)"},
		{"Cancion2_8_VAL", "Amb la llum del fanalet\njo aniré a esperar els tres reis,\nvull que em portin moltes coses,\npau i joia a tots els nens. (Bis)\n\nQuina fosca nit!\nAi, quin fred que fa!\nTot està adormit,\nja els sento arribar..."},
		{"Cancion2_9_VAL", "Quan tres oques van al camp\nla primera, la primera,\nquan tres oques van al camp,\nla primera va al davant.\n\nLa segona va al darrere\ni després ve la tercera.\nQuan tres oques van al camp,\nla primera va al davant."},
		{"Cancion2_10_VAL", "Sol, solet,\nvine'm a veure,\nvine'm a veure.\nSol, solet,\nvine'm a veure\nque tinc fred.\n\nSi tens fred,\nposa't la capa,\nposa't la capa.\nSi tens fred,\nposa't la capa\ni el barret."},
		{"Cancion2_11_VAL", "Avui fem una festa,\nhi esteu tots convidats.\nCantarem tots junts\ni ballarem sense parar.\n\nSalta, salta, salta,\nque la festa ha començat,\ncanta, canta, canta,\nCarnestoltes ja ha arribat. (Bis)\n\nAvui fem una festa,\nhi esteu tots convidats.\nCantarem tots junts\ni ballarem sense parar.\n\nSalta, salta, salta,\nque ja anem tots disfressats,\ncanta, canta, canta,\nque tornem a començar.\n\nPara, para, para,\nque ja estem tots molt cansats,\npara, para, para,\nque la festa s’ha acabat."},
		{"Cancion2_12_VAL", "Visca la mona de Pasqua,\naquest pastís tan preuat,\nque agrada a grans i petits\ni en un no res és menjat."},
		{"Cancion2_13_VAL", "Si mengem verdures,\nestarem més sans,\nsi mengem de tot,\nens farem molt grans.\n\nPeix, llegums i fruita,\nllet i cereals,\nous i amanides,\nfruits secs i carn."},
		{"Cancion2_14_VAL", "Benvinguda primavera,\ncontents et volem cantar,\nfeia temps que t'esperàvem\ni a la fi has arribat.\n\nLa natura ja floreix,\nels ocells emprenen el vol,\nsortirem tots al carrer,\nfarem festes, balls i aplecs."},
		{"Cancion2_15_VAL", "Un drac ferotge, per la boca\ntreu foc, treu foc.\nNo menja pa ni menja coca,\ntreu foc, treu foc.\n\nLa gent s'espanta quan el veu,\nqui no l'ha vist mai, no s'ho creu.\n\nDrac, catacric, catacrac,\nno em fas cap por,\ncatacric, catacrac,\ntu ets com un xai,\nai que sí, ai carai,\ni jo el pastor, sí senyor! (Bis)"},
		{"Cancion2_16_VAL", "Som, som, som els cavallers, llers, llers,\ni el que no digui res\nno té dret a carmanyola,\ni el que no digui res\nno té dret a alçar el porró.\n\nAtenció cavallers,\nla mà dreta entra en acció!\n\n(...mà esquerra, el cap, el cul, tot el cos)."},
		{"Cancion2_17_VAL", "Al jardí del pare un ocell hi ha.\nAl jardí del pare un ocell hi ha.\nAi, ai, ai, vola que vola.\nAi, ai, ai, vola que vola.\nUn ocell hi ha. (Bis)\n\nCada dia canta que se'n vol anar.\nCada dia canta que se'n vol anar.\nAi, ai, ai, vola que vola.\nAi, ai, ai, vola que vola.\nQue se'n vol anar. (Bis)\n\nQueda't amb nosaltres i podrem jugar.\nQueda't amb nosaltres i podrem jugar.\nAi, ai, ai, vola que vola.\nAi, ai, ai, vola que vola.\nI podrem jugar. (Bis)"},
		{"Cancion2_18_VAL", "Ja ve la primavera\ni els ocells han arribat.\nJa ve la primavera\ni les flors han tret el cap.\n\nJa la saluda el canari,\nel passarell i el francolí.\nJa la saluda la viola,\nel gladiol i el romaní."},
		{"Cancion2_19_VAL", "Una mosca empipadora\ns'ha posat a sobre el peu\n(... el cap, el nas, el braç).\nAmb la mà l'agafaré.\nMosca, no t'escaparàs!\n\nA la una, a les dues i a les ...! Nyac!\nAi, la mosca s'ha escapat!"},
		{"Cancion2_20_VAL", "A mi m'agrada passejar\nper on hi ha floretes,\nper on hi ha floretes,\nuouououo.\n\nA mi m'agrada passejar,\nper on hi ha floretes,\nper on hi ha floretes.\n\nN'hi ha de color blanc,\nn'hi ha de color rosa,\nn'hi ha de color groc,\nn'hi ha de tots colors."},
		{"Cancion2_21_VAL", "M'agrada el sol, m'agrada el sol\nperquè em fa llum, perquè em fa llum.\nM'agrada el sol perquè em fa llum.\n\nM'agrada el mar, m'agrada el mar,\nper a nadar, per a nadar.\nM'agrada el mar per a nadar."},
		{"Cancion2_22_VAL", "Les petites formiguetes a l'estiu,\nquan el blat ja està segat,\nben lligat i apilotat,\nsurten arrengleradetes del seu niu,\nfent xiu-xiu, fent xiu-xiu...\ni van ben endreçadetes...\n\nCap aquí, cap allà, van totes les formiguetes,\ncap aquí, cap allà, que per tot arreu n'hi ha."},
		{"Cancion2_23_VAL", "Zum, zum, fa l'abella.\nZum, zum, va volant.\nZum, zum, ai que em pica!\nZum, zum, m'ha picat!\n\nM'ha picat, m'ha picat a...\nla panxa (al nas, al peu, al cap).\nM'ha picat, m'ha picat,\ni jo m'he enfadat!"},
		{"Cancion2_24_VAL", "Moltes felicitats,\nmoltes felicitats,\net desitgem tots nosaltres,\nmoltes felicitats."},
	};
	/// <summary>
	/// Age-2 English lyrics, with five entries Cancion2_1_EN to Cancion2_5_EN. As with age 1, the
	/// English table covers fewer song numbers than the title keys do: 5 here against the 24 age-2
	/// title keys.
	/// </summary>
	public static Dictionary<string, string> dictOracionesLyricsAge2_EN = new Dictionary<string, string>()
	{

		 {"Cancion2_1_EN", "Shhh, listen!\nWhat's that?\nIs that an owl!\nOlly the Owl?\n\nHello, hello!\nOlly the Owl\nHello, hello.\nHello, hello,\nOlly the Owl\nHello!\n\nFly up, fly up\nOlly the Owl!\nHigh up, high up!\nFly down, fly down\nOlly the Owl!\nTo the ground."},
		 {"Cancion2_2_EN", "At home, at home,\nI like to be at home.\nAt home, at home,\nI like to be at home.\n\nWe do lots of things at home!\nSo what do you do in the kitchen?\n\nIn the kitchen we cook, cook, cook.\nIn the kitchen we cook, cook, cook.\nIn the kitchen we cook, cook, cook.\n\nMmm, yummy, delicious!\nWhat do you do in the living room?\n\nIn the living room we play and read.\nIn the living room we play and read.\nIn the living room we play and read.\n\nSometimes we watch TV.\nAnd in the bedroom? \n\nIn the bedroom we go to sleep.\nIn the bedroom we go to sleep.\nIn the bedroom we go to sleep.\nYaawn, sssh, I'm going to sleep!\nGoodnight!"},
		 {"Cancion2_3_EN", "I can see a duck and it goes... quack, quack, quack!\nI can see a pig and it goes... oink, oink, oink!\nI can see a horse and it goes... neigh!\nSay hello to the animals on the farm. \n\nI can see a cow and it goes... mooo!\nI can see a sheep and it goes... baah!\nI can see a chick and it goes... piu, piu, piu!\nSay hello to the animals on the farm.\n\nI can see a duck and it goes...\nI can see a pig and it goes... \nI can see a horse and it goes...\nSay hello to the animals on the farm.\n\nI can see a cow and it goes... \nI can see a sheep and it goes... \nI can see a chick and it goes... \nSay hello to the animals on the farm.\n\nOh, and I can see Olly on the farm!\n\nSay hello to the animals on the farm."},
		 {"Cancion2_4_EN", "Red, red, red,\ngreen, green, green.\nAll the happy rainbow colours \nmake me want to sing.\n\nYellow, yellow, yellow,\nblue, blue, blue.\nLet's dance together\nfirst me, and then you.\n\nAre you ready?\n\nColour red, touch your head!\nColour blue, touch your shoe!\nColour yellow, turn around! \nColour green, sit down!\n\nAnd faster!"},
		 {"Cancion2_5_EN", "I like to do many things in the Sun!\nI like to run, run, in the Sun.\nI like to jump, jump, in the Sun.\nI like to turn around in the Sun.\nI like to lie down in the Sun.\n\nWhat about you? Me too! \nI like to do lots of things in the Sun\nand have lots of fun!\n\nWe like to run, run, in the Sun.\nWe like to jump, jump, in the Sun.\nWe like to turn around in the Sun.\nWe like to lie down in the Sun!\n\nWe have lots of fun in the Sun!\n\nWe like to run, run, in the Sun.\nWe like to jump, jump, in the Sun.\nWe like to turn around in the Sun.\nWe like to lie down in the Sun!\n\nShow me, show me how you run, run, run!\nAnd show me how you jump, jump, jump, jump!\nAnd let's now lie down...\nyes, let's lie down... \nin the Sun!"},
	};
	/// <summary>
	/// Title keys for age 1: sixteen entries, kCancionTitle1_1 to kCancionTitle1_16, in numeric
	/// order. Position i holds the key for song number i + 1. These are keys passed to
	/// LocalizedMessages, not keys of the lyric dictionaries.
	/// </summary>
	public static string[] arrayOracionesTitlesKeysAge1 = new string[] {"kCancionTitle1_1", "kCancionTitle1_2", "kCancionTitle1_3", "kCancionTitle1_4", "kCancionTitle1_5", "kCancionTitle1_6", "kCancionTitle1_7", "kCancionTitle1_8", "kCancionTitle1_9", "kCancionTitle1_10", "kCancionTitle1_11", "kCancionTitle1_12", "kCancionTitle1_13", "kCancionTitle1_14", "kCancionTitle1_15", "kCancionTitle1_16"};
	/// <summary>
	/// Title keys for age 2: twenty-four entries, kCancionTitle2_1 to kCancionTitle2_24.
	/// getOracionesTitlesKeysForCurrentAge uses this array when the age is 2.
	/// getSongTitlesForAgeAndLanguage uses it for every age other than 1.
	/// </summary>
	public static string[] arrayOracionesTitlesKeysAge2 = new string[] {"kCancionTitle2_1","kCancionTitle2_2","kCancionTitle2_3","kCancionTitle2_4","kCancionTitle2_5","kCancionTitle2_6","kCancionTitle2_7","kCancionTitle2_8","kCancionTitle2_9","kCancionTitle2_10","kCancionTitle2_11","kCancionTitle2_12","kCancionTitle2_13","kCancionTitle2_14","kCancionTitle2_15","kCancionTitle2_16","kCancionTitle2_17","kCancionTitle2_18","kCancionTitle2_19","kCancionTitle2_20","kCancionTitle2_21","kCancionTitle2_22","kCancionTitle2_23","kCancionTitle2_24"};

	

	// RETURN LYRICS DICTIONARY FOR CURRENT AGE AND LANGUAGE
	public static Dictionary<string, string> getLyricsDictionaryForCurrentAgeAndLanguage()
	{
		// Picks the table in two steps: age first, then the language from
		// GameState.Instance.Language. Both are read fresh on each call, so nothing is cached
		// between calls. Traced cases: age 2 with "VAL" returns dictOracionesLyricsAge2_VA. Age 3
		// with "EN" takes the default branch and returns the age-1 "ES" table. Age 1 with "FR"
		// matches no inner case and ends at the final return, which also gives the age-1 "ES"
		// table.
		switch (GameState.Instance.ActiveUserAge) {
		case 1:
			{

			// A switch on a string compares exact ordinal values, so "es" or "Es" matches no case.
			// A null language also matches nothing instead of throwing. In both cases control
			// leaves the inner switch and reaches the break below.
			switch (GameState.Instance.Language)
				{
				// The Spanish code maps to the table whose keys end in _ES.
				case "ES":
					{
						return dictOracionesLyricsAge1_ES;
					}
				// "VAL" is the only code accepted for dictOracionesLyricsAge1_VA. The shorter "VA"
				// from the field name does not match.
				case "VAL":
					{
						return dictOracionesLyricsAge1_VA;
					}
				// The English table for age 1 has five entries, so the returned dictionary lacks
				// keys for song numbers above 5.
				case "EN":
					{
						return dictOracionesLyricsAge1_EN;
					}
				}
			}
			// Reached only when the inner switch matched no language. The break leaves the outer
			// switch so that control arrives at the fallback return at the end of the method.
			break;
		// Same language mapping as for age 1, but onto the age-2 tables.
		case 2:
			{
			// Same case-sensitive comparison as the age-1 branch. Any code other than the three
			// listed ends at the break below and gets the age-1 "ES" table, not an age-2 one.
			switch (GameState.Instance.Language)
				{
				case "ES":
					{
						return dictOracionesLyricsAge2_ES;
					}
				case "VAL":
					{
						return dictOracionesLyricsAge2_VA;
					}
				case "EN":
					{
						return dictOracionesLyricsAge2_EN;
					}
				}
			}
			// Reached only for age 2 with an unrecognised or null language. The break hands
			// control to the trailing return.
			break;
		// Any age other than 1 or 2, including 0 or a negative number, gets the age-1 "ES" table
		// without the language being read at all.
		default:
			{
			// This branch ignores the language, so an English user with an unexpected age still
			// receives Spanish text.
			return dictOracionesLyricsAge1_ES;
			}
		}
		// Fallback for ages 1 and 2 with an unmatched language code. The breaks above let control
		// reach this point. Without a return here the method would not compile, because a non-void
		// method must return on every path.
		return dictOracionesLyricsAge1_ES;
	}
	
	
	/// <summary>
	/// Makes the same selection as getLyricsDictionaryForCurrentAgeAndLanguage, but the language
	/// comes from _language instead of GameState. The age is still read from
	/// GameState.Instance.ActiveUserAge, so a caller can fetch another language's table for the
	/// current user without changing the stored language. The same fallbacks apply: an unknown or
	/// null _language yields the age-1 "ES" table, as does any age other than 1 or 2.
	/// </summary>
	public static Dictionary<string, string> getLyricsDictionaryForCurrentAgeAndThisLanguage(string _language)
	{
		// The age is still global state, so passing a language does not make the result
		// independent of the active user. For example, with age 2 and _language "EN" the result is
		// dictOracionesLyricsAge2_EN, and with age 1 it is the five-entry age-1 English table.
		switch (GameState.Instance.ActiveUserAge) {
		case 1:
			{

			// _language is matched case-sensitively against "ES", "VAL" and "EN". "VA", the suffix
			// used in the field names, is not accepted and falls through to the age-1 "ES"
			// fallback.
			switch (_language)
				{
				case "ES":
					{
						return dictOracionesLyricsAge1_ES;
					}
				case "VAL":
					{
						return dictOracionesLyricsAge1_VA;
					}
				case "EN":
					{
						return dictOracionesLyricsAge1_EN;
					}
				}
			}
			// Reached when _language matched none of the three codes. Control continues to the
			// fallback return after the outer switch.
			break;
		case 2:
			{
			// Same mapping onto the age-2 tables, driven by the argument rather than the stored
			// language.
			switch (_language)
				{
				case "ES":
					{
						return dictOracionesLyricsAge2_ES;
					}
				case "VAL":
					{
						return dictOracionesLyricsAge2_VA;
					}
				case "EN":
					{
						return dictOracionesLyricsAge2_EN;
					}
				}
			}
			// Age 2 with an unmatched _language leaves the switch here. The result is the age-1
			// "ES" table, not an age-2 one.
			break;
		default:
			{
			// Ages other than 1 or 2 skip the language check entirely and receive the age-1 "ES"
			// table.
			return dictOracionesLyricsAge1_ES;
			}
		}
		// Fallback that ends the paths left by the two breaks. It is required for the method to
		// compile.
		return dictOracionesLyricsAge1_ES;
	}
	
	
	// RETURN TITLES ARRAY FOR CURRENT AGE
	public static string[] getOracionesTitlesKeysForCurrentAge()
	{
		// Returns the shared key array itself, not a copy. Age 1 and age 2 get their own arrays,
		// and any other age gets the age-1 array. No language is involved, because these are keys
		// still to be localized. Every case returns inside the switch, so the method needs no
		// trailing return.
		switch (GameState.Instance.ActiveUserAge) {
		case 1:
			{
			// Callers get the live static array, so writing to an element here changes the age-1
			// keys for every later caller, including getSongTitlesForAgeAndLanguage.
			return arrayOracionesTitlesKeysAge1;
		}
		case 2:
			{
			// Age 2 gives all 24 age-2 keys in numeric order.
			return arrayOracionesTitlesKeysAge2;
		}
		default:
			{
			// Ages 0, 3 or negative values get the sixteen age-1 keys, matching the lyric getters'
			// fallback to age 1.
			return arrayOracionesTitlesKeysAge1;
		}
		}
		
	}
	
	
	
	
	
	// RETURN TITLES ARRAY FOR CURRENT AGE TRANSLATED
	
	
	public static string[] getSongTitlesForAgeAndLanguage(int age, string language){

		// Holds a copy of the chosen key array. It is filled through a fresh array of matching
		// length, so the loop below reads this copy rather than the shared static field.
		string[] titlesKeysArray;
		// Only an age of exactly 1 selects the age-1 keys. Every other value, including 0, 3 or a
		// negative number, selects the age-2 keys. This is the opposite default from the other
		// getters, which fall back to age 1. For example, age 0 produces 24 titles here, while
		// getOracionesTitlesKeysForCurrentAge would give 16 keys.
		if (age == 1) {
				titlesKeysArray = new string[arrayOracionesTitlesKeysAge1.Length];
				// CopyTo with start index 0 writes every source element from position 0. The
				// target was sized to the source length just above, so the copy fits exactly.
				arrayOracionesTitlesKeysAge1.CopyTo (titlesKeysArray,0);
		} else {
				titlesKeysArray = new string[arrayOracionesTitlesKeysAge2.Length];
				// Same copy for the age-2 array: 24 elements into a 24-slot array.
				arrayOracionesTitlesKeysAge2.CopyTo (titlesKeysArray,0);
		}
		
		// The output has the same length and order as the key array, so titlesTranslatedArray[i]
		// is the title for key i. For age 1 that is 16 entries, with index 4 coming from
		// kCancionTitle1_5. The array is newly allocated on every call.
		string[] titlesTranslatedArray = new string[titlesKeysArray.Length];
		// The loop visits every key once, in order. An empty key array would give an empty result,
		// but both key arrays are non-empty.
		for (int i = 0; i< titlesKeysArray.Length; i++) {
				// Each key is resolved with the language passed in, not
				// GameState.Instance.Language. This method reads no GameState at all, so age and
				// language both come from the arguments. The localized result for a key or
				// language the localization tables lack depends on LocalizedMessages.
				titlesTranslatedArray [i] = LocalizedMessages.getLocalizedMessageForKeyAndLanguage (titlesKeysArray [i], language);
		}
		// A new array on each call, so callers may reorder or overwrite it without touching the
		// static key tables or results returned to other callers.
		return titlesTranslatedArray;
	}
	
	
	
	
	
	
}
