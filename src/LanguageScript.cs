/*
 * Shows every visible label and shop sprite of the menu and in-game screens in one of three
 * languages, chosen by the name stored in PlayerPrefs under "language". Start shows the language
 * picker only until a choice has been saved. It then runs translateMenu and translateGame. Each of
 * those reads the stored name and copies the matching string tables into the Text components of
 * the objects assigned in the inspector. chooseLanguage saves the pick, marks the picker as done
 * and runs both translators again, so labels change at once without reloading the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class LanguageScript : MonoBehaviour
{
    /// <summary>
    /// The picker panel shown until a language is saved, and the two Text objects that show today's
    /// month name and day number.
    /// </summary>
    public GameObject languagePopUp, month, day;

    /// <summary>
    /// Menu labels set by fixed index in translateMenu. Entries 0 to 7 hold their Text in a child
    /// and come in pairs sharing one label. Entries 8 to 20 carry Text on the object itself, so the
    /// array needs at least 21 entries.
    /// </summary>
    public GameObject[] menuButtons;
    /// <summary>
    /// One entry per category, matched by index to the eleven category names; labels are found even
    /// on inactive children.
    /// </summary>
    public GameObject[] categories;
    /// <summary>
    /// Instant-mode option labels: the first Length - 2 entries take option names, and entries 4
    /// and 5 take the play and random labels through child Text.
    /// </summary>
    public GameObject[] instantObjects;
    /// <summary>
    /// Menu shop buttons whose Image sprite is swapped per language from shopImages.
    /// </summary>
    public GameObject[] shopButtons;
    /// <summary>
    /// In-game shop buttons; translateGame takes its loop count from shopButtons, so this array
    /// needs at least as many entries as that one.
    /// </summary>
    public GameObject[] shopButtonsGame;
    /// <summary>
    /// Tutorial text objects, index-aligned with the six journey lines of each language.
    /// </summary>
    public GameObject[] journeyInstructions;
    /// <summary>
    /// Instant-mode tutorial text objects, index-aligned with the two instant lines of each
    /// language.
    /// </summary>
    public GameObject[] instantInstructions;
    /// <summary>
    /// In-game tutorial text objects, index-aligned with the nine game lines of each language.
    /// </summary>
    public GameObject[] gameInstructions;
    /// <summary>
    /// In-game labels. Entry i takes entry i of the language's in-game table, which repeats words
    /// such as shuffle and time because each on-screen copy has its own slot.
    /// </summary>
    public GameObject[] gameObjects;
    /// <summary>
    /// Back buttons; all of them get the same word for the chosen language.
    /// </summary>
    public GameObject[] backButtons;
    /// <summary>
    /// Calendar labels, index-aligned with the calendar tables except entry 3, which can be
    /// replaced by the leaderboard extension text.
    /// </summary>
    public GameObject[] calendarTexts;
    public GameObject leaderboardInstruction;
    public GameObject missingLettersPopUp;

    /// <summary>
    /// Text that shows the calendar instruction sentence for the chosen language.
    /// </summary>
    public GameObject calendarInsObj;

    /// <summary>
    /// Shop sprites, read at offsets 0, 5 and 10 for English, Spanish and Portuguese. Each
    /// language's block starts five sprites after the previous one, so Spanish shop button 2 uses
    /// shopImages[7].
    /// </summary>
    public Sprite[] shopImages;

    /// <summary>
    /// Month names at indices 0 to 11; translateMenu subtracts 1 from DateTime.Now.Month, which
    /// runs from 1 to 12, to pick one.
    /// </summary>
    string[] englishMonth = { "january", "february", "march", "april", "may", "june", "july", "august", "september", "october", "november", "december" };
    string[] spanishMonth = { "enero", "febrero", "marzo", "abril", "mayo", "junio", "julio", "agosto", "septiembre", "octubre", "noviembre", "diciembre" };
    string[] portugueseMonth = { "janeiro", "fevereiro", "março", "abril", "maio", "junho", "julho", "agosto", "setembro", "outubro", "novembro", "dezembro" };

    /// <summary>
    /// Category names, index-aligned with the categories array; entry 0 also labels menuButtons 10
    /// and 11.
    /// </summary>
    string[] englishCategories = { "beginning", "animals", "sports", "the one", "languages", "mix", "fruits", "house", "numbers", "trees", "countries" };
    string[] spanishCategories = { "inicio", "animales", "deportes", "el uno", "idiomas", "mix", "frutas", "casa", "números", "árboles", "países" };
    string[] portugueseCategories = { "princípio", "animais", "sport", "o um", "iinguas", "mix", "frutos", "casa", "números", "arvoles", "paises" };

    /// <summary>
    /// Main menu names in the order journey, instant, awards, shop; translateMenu writes each one
    /// to two menu buttons.
    /// </summary>
    string[] englishMenuButtons = { "journey", "instant", "awards", "shop" };
    string[] spanishMenuButtons = { "viaje", "instante", "premios", "tienda" };
    string[] portugueseMenuButtons = { "viagem", "instante", "prêmios", "lo ja" };

    /// <summary>
    /// Four instant-mode option names, read by the loop over instantObjects.
    /// </summary>
    string[] englishInstant = { "sizes", "words", "difficulty", "type" };
    string[] spanishInstant = { "tamaño", "palabras", "dificultad", "tipo" };
    string[] portugueseInstant = { "tamanho", "palavras", "dificuldade", "tipo" };

    /// <summary>
    /// Entries 0 and 1 label the play and random buttons, 2 and 3 the yes and no answers of the
    /// leave prompt, and 4 is the prompt text itself.
    /// </summary>
    string[] englishButtonsMenu = { "play", "random", "yes", "no", "Do you want to leave the game?" };
    string[] spanishButtonsMenu = { "jugar", "aleatorio", "sí", "no", "¿Seguro que quieres salir del juego?" };
    string[] portugueseButtonsMenu = { "jogar", "acaso", "si", "no", "Você quer sair do jogo?" };

    /// <summary>
    /// From here on, single tables are indexed by language instead of by label: 0 English, 1
    /// Spanish, 2 Portuguese.
    /// </summary>
    string[] backTranslation = { "back", "volver", "regressar" };

    /// <summary>
    /// One missing-letters hint per language, written into missingLettersPopUp by translateGame.
    /// </summary>
    string[] missingWordsIns = { "Oh no! What happened? Try guessing the missing letters to find the words in the board",
                                 "Oh no! ¿Qué ha pasado? Intenta averiguar las letras que faltan en los huecos para encontrar las palabras en el tablero",
                                 "Oh no! O que aconteceu! Tente adivinhar as letras que faltam para encontrar as palavras do placa"};

    /// <summary>
    /// Eleven calendar labels per language. Entry 3 shows only while the player has not entered the
    /// leaderboard; after that, the leaderboard extension text takes its place.
    /// </summary>
    string[] englishCalendar = { "ranking", "check your position in the ranking", "infinite rocky",
                                "connecting to internet", "infinite rocky", "watch a video and play now",
                                "infinite rocky", "play now for just 5 coins", "go to", "go to", "quit"};
    string[] spanishCalendar = { "clasificación", "comprueba tu puesto en la clasificación", "rocky infinito",
                                "conectando a internet", "rocky infinito", "mira un anuncio y juega ahora",
                                "rocky infinito", "juega ahora por 5 monedas", "ver en", "ver en", "salir"};
    string[] portugueseCalendar = { "classificação", "chequar a sua posicao no classificação", "rocky infinido",
                                "connecao ao internet", "rocky infinido", "ver um video e jogar agora",
                                "rocky infinido", "jogar agora para apenas 5 moedas", "andar a", "andar a", "deixar"};

    /// <summary>
    /// Each of the three in-game tables has 29 entries, so gameObjects can hold at most 29 before
    /// indexing past the end throws IndexOutOfRangeException.
    /// </summary>
    string[] englishButtonsGame = {"shuffle", "time","hint", "shuffle", "time","hint", "play", "size", "words", "best time", "time limit", "next",
                                    "next", "replay", "quit", "letter unlocked!", "quit", "replay", "revive words\nfree", "+30 seconds\nfree", "revive word", "+30 seconds", "replay", "quit", "sound",
                                    "sound", "never", "later", "now" };
    string[] spanishButtonsGame = {"mezclar", "tiempo", "pista", "mezclar", "tiempo", "pista","jugar", "tamaño", "palabras", "mejor tiempo", "límite de tiempo", "siguiente",
                                    "siguiente", "repetir", "salir", "¡letra conseguida!", "salir", "repetir", "revivir palabra\ngratis", "+30 segundos\ngratis", "revivir palabra", "+30 segundos", "repetir", "salir",
                                 "sonido", "sonido", "nunca", "luego", "ahora", };
    string[] portugueseButtonsGame = {"shuffle", "tempo", "hint", "shuffle", "tempo", "hint", "jogar", "tamanho", "palavras", "melhor tempo", "tempo limitado", "seguinte", "seguinte", "jogar de novo",
                                    "deixar", "letra aberta!", "deixar", "jogar de novo", "reavivar palavra\ngratis", "+30 segundos\ngratis", "reavivar palavra", "+30 segundos",
                                    "jogar de novo", "deixar", "son", "son", "nunca", "mais tarde", "agora" };

    /// <summary>
    /// Six tutorial lines per language, written to journeyInstructions in order, so that array must
    /// not be longer than six.
    /// </summary>
    string[] englishJourneyInstructions = { "Welcome! My name is ROCKY and I'm going to teach you a few things",
                                "JOURNEY and INSTANT. Two game modes to enjoy!",
                                "Use ROCKYS to open new boxes. Get them by playing boards!",
                                "Play levels to obtain LIMESTONE to fill the letters. Complete the alphabet",
                                "Use rockys to open the boxes. I already opened this one for you, so TAP on this box to start the fun!",
                                "Let's start the first level. TAP the button!" };
    string[] spanishJourneyInstructions = { "¡Bienvenido! Mi nombre es ROCKY y voy a enseñarte algunas cosas",
                                "VIAJE & INSTANTÁNEO. Dos modos de juego para disfrutar!",
                                "Utilice ROCKYS para abrir nuevas cajas. ¡Consígalos jugando tablas!",
                                "Juega los niveles para obtener la LIMESTONE para llenar las letras. Completa el alfabeto!",
                                "Usa ROCKYS para abrir las cajas. Ya abrí este para ti, así que TAP en esta caja para empezar la diversión!",
                                "Comencemos el primer nivel. TAP en el botón!" };
    string[] portugueseJourneyInstructions = { "Bem vinda! Meu nome é ROCKY e vou te ensinar algumas coisas",
                                "VIAGEM & INSTANTE. Dois modos de jogo para desfrutar!",
                                "Use o ROCKYS para abrir novas caixas. Obtenha-os jogando cartas!",
                                "Jogue níveis para obter LIMESTONE para preencher as letras. Complete o alfabeto!",
                                "Use rockys para abrir as caixas. Eu já abri este para você, então TAP nesta caixa para começar a diversão!",
                                "Vamos começar o primeiro nível. TAP no botão!" };

    /// <summary>
    /// Two instant-mode tutorial lines per language, written to instantInstructions in order.
    /// </summary>
    string[] englishInstantInstructions = { "Many options to choose and create a unique board!", "Or we randomly configure it if you prefer it" };
    string[] spanishInstantInstructions = { "¡Configura una sopa única con las múltiples opciones!", "O si lo prefieres, inosotros nos encargamos de la configuración!" };
    string[] portugueseInstantInstructions = { "Muitas opcoes para escolher e criar uma tabla unica!", "O, nos o configuramos acaso, si Você quier!" };


    /// <summary>
    /// Nine game tutorial lines per language. The fifth line is built from two literals joined with
    /// +, so it still counts as one entry and keeps the later lines at indices 5 to 8.
    /// </summary>
    string[] englishGameInstructions = { "You can see info about the box, level and TYPE of board that you are playing",
                                "And the WORDS you have to find",
                                "Use the POWERUPS to help you to find the words!",
                                "In NORMAL mode, you just have to find the words either horizontally or vertically, or upside down",
                                "You have won ROCKYS that can be used to open boxes and LIMESTONE to complete the letter of this box. " +
                                "Share it with your friends in Social Media! Let's go to the NEXT level!",
                                "In BLITZ mode, be careful with the time. You can lose if it gets to 0.",
                                "In SHUFFLE mode, every time you find a word all the board will mix up",
                                "In RUSH mode, you have to find the word before its time gets to 0. Check which is the next word to disappear",
                                "Oh no! What happened? Try guessing the missing letters to find the words in the board"};
    string[] spanishGameInstructions = { "Puedes ver información sobre la caja, el nivel y el tipo de tablero que estás jugando",
                                "Y las PALABRAS que tienes que encontrar",
                                "¡Utilice la UPS POWER para ayudarle a encontrar las palabras!",
                                "En el modo NORMAL, solo debes encontrar las palabras, que pueden estar en horizontal, vertical, diagonal o al revés",
                                "Has ganado ROCKYS que puedes usar para abrir ca jas y LIMESTONES para completar la letra de este pack. " +
                                "¡Compártelo con tus amigos en las Redes Sociales! ¡Vayamos al SIGUIENTE nivel!",
                                "En el modo BLITZ debes prestar atención al tiempo, puedes perder si llega a 0",
                                "En el modo SHUFFLE, cada vez que encuentras una palabra la sopa se mescla otra vez",
                                "En el modo RUSH debes encontrar la palabra que cambia de color antes de que su tiempo llegue a 0. Consulta cuál es la proxim palabra que va a desaparecer",
                                "¡Oh no! ¿Que pasó? Trate de adivinar las letras que faltan para encontrar las palabras en el tablero"};
    string[] portugueseGameInstructions = { "Você pode ver informações sobre a caixa, nível e TIPO de placa que você está jogando",
                                "E as PALAVRAS que você tem que encontrar",
                                "Use the POWER UPS to help you to find the words!",
                                "No modo NORMAL, você apenas tem que encontrar as palavras, quer horizontal, vertical ou de cima para baixo",
                                "Você ganhou ROCKYS que podem ser usados para abrir caixas e LIMESTONES para completar a letra desta caixa. " +
                                "Compartilhe-o com os seus amigos no Social Media! Vamos para a PRÓXIMO nível!",
                                "No modo BLITZ ter cuidado com o tempo. Você pode perder se ficar a 0",
                                "No modo SHUFFLE, cada vez que você encontrar uma palavra todo o conselho vai misturar-se",
                                "No modo RUSH, você tem que encontrar a palavra antes de seu tempo começa a 0. Verifique qual é a próxima palavra a desaparecer",
                                "Ah não! O que aconteceu? Tente adivinhar as letras que faltam para encontrar as palavras no quadro"};

    /// <summary>
    /// One infinite-mode description per language, written into leaderboardInstruction by
    /// translateGame.
    /// </summary>
    string[] leaderboardInstructions = {"This is the infinite game play mode. Each time you find a word some more time will be added to the timer. Find as many words as you can before time runs out.",
                                        "Este es el modo de juego infinito. Cada vez que encuentre una palabra se añadirá más tiempo al temporizador. Encuentra tantas palabras como puedas antes de que acabe el tiempo.",
                                        "Este é o modo de jogo infinito. Cada vez que você encontrar uma palavra, mais um tempo será adicionado ao temporizador. Encontre tantas palavras quanto possível antes que o tempo acabe."};

    /// <summary>
    /// One calendar instruction per language, written into calendarInsObj at the end of each menu
    /// branch.
    /// </summary>
    string[] calendarInstructions = {"Come back everyday and compete with your friends in an unique arcade board.",
                                    "Vuelve todos los días y compite con tus amigos en un tablero de arcade único.",
                                    "Volte todos os dias e compita com seus amigos em um exclusivo cardeal."};

    /// <summary>
    /// Replaces calendar entry 3 once hasEnteredLeaderboard is set to a nonzero value.
    /// </summary>
    string[] leaderboardExtensionTranslation = { "play now and improve your ranking", "juega ahora y mejora tu ranking", "jogue agora e melhore seu ranking" };


    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for a key that was never set, so the picker appears until
        // chooseLanguage stores 1.
        if (PlayerPrefs.GetInt("languagePopUp") == 0)
        {
            languagePopUp.SetActive(true);
        }
        else
        {
            languagePopUp.SetActive(false);
        }
        // Both screens are translated on load, so a language saved in an earlier session applies
        // before the first frame.
        translateMenu();
        translateGame();
    }
    /// <summary>
    /// Called with 0 for English, 1 for Spanish and any other value for Portuguese. It stores the
    /// choice, hides the picker for good, relabels both screens and plays the click sound.
    /// </summary>
    public void chooseLanguage(int numFlag)
    {
        if (numFlag == 0)
        {
            PlayerPrefs.SetString("language", "english");
        }
        else if (numFlag == 1)
        {
            PlayerPrefs.SetString("language", "spanish");
        }
        else
        {
            PlayerPrefs.SetString("language", "portuguese");
        }
        // The picker is hidden now, and the flag below keeps Start from showing it on later
        // launches.
        languagePopUp.SetActive(false);
        PlayerPrefs.SetInt("languagePopUp", 1);
        // Both translators read the string stored above, so they must run after SetString or they
        // would apply the previous language.
        translateMenu();
        translateGame();
        // The click sound comes from the component on the object named MainMenuScript, found by a
        // scene search on every call.
        GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
    }
    /// <summary>
    /// Fills menu buttons, categories, month, instant options, tutorial lines, shop sprites, back
    /// buttons and calendar texts from the stored language's tables. A stored name matching none of
    /// the three branches leaves all of those unchanged, and only the day label at the end is set.
    /// </summary>
    public void translateMenu()
    {
        if (PlayerPrefs.GetString("language") == "english")
        {
            // Each menu name goes to two buttons in a row (0 and 1, 2 and 3, 4 and 5, 6 and 7)
            // through the Text in their children.
            menuButtons[0].GetComponentInChildren<Text>().text = englishMenuButtons[0]; menuButtons[1].GetComponentInChildren<Text>().text = englishMenuButtons[0];
            menuButtons[2].GetComponentInChildren<Text>().text = englishMenuButtons[1]; menuButtons[3].GetComponentInChildren<Text>().text = englishMenuButtons[1];
            menuButtons[4].GetComponentInChildren<Text>().text = englishMenuButtons[2]; menuButtons[5].GetComponentInChildren<Text>().text = englishMenuButtons[2];
            menuButtons[6].GetComponentInChildren<Text>().text = englishMenuButtons[3]; menuButtons[7].GetComponentInChildren<Text>().text = englishMenuButtons[3];
            // Entries 8 and 9 reuse the journey and instant names, and 10 and 11 reuse the first
            // category name; all four read Text on the objects themselves.
            menuButtons[8].GetComponent<Text>().text = englishMenuButtons[0];   menuButtons[9].GetComponent<Text>().text = englishMenuButtons[1];
            menuButtons[10].GetComponent<Text>().text = englishCategories[0]; menuButtons[11].GetComponent<Text>().text = englishCategories[0];
            // The level caption and the tap prompt are literals in each branch instead of table
            // entries.
            menuButtons[12].GetComponent<Text>().text = "Level";
            menuButtons[13].GetComponent<Text>().text = "TAP HERE";
            // Entries 14 and 15 get the yes and no answers and 16 the leave question; entries 17
            // to 20 are two play and random pairs.
            menuButtons[14].GetComponent<Text>().text = englishButtonsMenu[2]; menuButtons[15].GetComponent<Text>().text = englishButtonsMenu[3]; menuButtons[16].GetComponent<Text>().text = englishButtonsMenu[4];
            menuButtons[17].GetComponent<Text>().text = englishButtonsMenu[0]; menuButtons[18].GetComponent<Text>().text = englishButtonsMenu[1];
            menuButtons[19].GetComponent<Text>().text = englishButtonsMenu[0]; menuButtons[20].GetComponent<Text>().text = englishButtonsMenu[1];
            // Passing true also finds Text on inactive children, so hidden categories are
            // translated too. There must be no more categories than the eleven names.
            for (int i = 0; i < categories.Length; i++)
            {
                categories[i].GetComponentInChildren<Text>(true).text = englishCategories[i];
            }
            // In March, Month is 3, so index 2 picks "march".
            month.GetComponent<Text>().text = englishMonth[DateTime.Now.Month - 1];

            // The loop stops two short of the end because the last two objects need child Text and
            // are set separately. With six objects, indices 0 to 3 take the four option names.
            for (int i = 0; i < instantObjects.Length - 2; i++)
            {
                instantObjects[i].GetComponent<Text>().text = englishInstant[i];
            }
            // Indices 4 and 5 are fixed and take the play and random labels, so instantObjects
            // needs at least six entries.
            instantObjects[4].GetComponentInChildren<Text>(true).text = englishButtonsMenu[0];
            instantObjects[5].GetComponentInChildren<Text>(true).text = englishButtonsMenu[1];

            for (int i = 0; i < journeyInstructions.Length; i++)
            {
                journeyInstructions[i].GetComponent<Text>().text = englishJourneyInstructions[i];
            }
            for (int i = 0; i < instantInstructions.Length; i++)
            {
                instantInstructions[i].GetComponent<Text>().text = englishInstantInstructions[i];
            }
            // English shop sprites start at offset 0, so button i uses shopImages[i].
            for (int i = 0; i < shopButtons.Length; i++)
            {
                shopButtons[i].GetComponent<Image>().sprite = shopImages[i];
            }
            for (int i = 0; i < backButtons.Length; i++)
            {
                backButtons[i].GetComponent<Text>().text = backTranslation[0];
            }
            // The same loop shape appears in all three branches: every calendar label comes from
            // the language table except entry 3.
            for (int i = 0; i < calendarTexts.Length; i++)
            {
                if (i == 3)
                {
                    // Entry 3 depends on hasEnteredLeaderboard. A value of 0, which is also what
                    // an unset key returns, keeps the calendar table's text; any other value shows
                    // the extension text in the same language.
                    if (PlayerPrefs.GetInt("hasEnteredLeaderboard") == 0)
                    {
                        calendarTexts[i].GetComponent<Text>().text = englishCalendar[i];
                    }
                    else
                    {
                        calendarTexts[i].GetComponent<Text>().text = leaderboardExtensionTranslation[0];
                    }
                }
                else
                {
                    calendarTexts[i].GetComponent<Text>().text = englishCalendar[i];
                }
            }
            // Index 0 picks the English calendar instruction.
            calendarInsObj.GetComponent<Text>().text = calendarInstructions[0];
        }
        else if (PlayerPrefs.GetString("language") == "spanish")
        {
            // Same layout as the English branch, with the Spanish tables and language index 1 for
            // the single tables.
            menuButtons[0].GetComponentInChildren<Text>().text = spanishMenuButtons[0]; menuButtons[1].GetComponentInChildren<Text>().text = spanishMenuButtons[0];
            menuButtons[2].GetComponentInChildren<Text>().text = spanishMenuButtons[1]; menuButtons[3].GetComponentInChildren<Text>().text = spanishMenuButtons[1];
            menuButtons[4].GetComponentInChildren<Text>().text = spanishMenuButtons[2]; menuButtons[5].GetComponentInChildren<Text>().text = spanishMenuButtons[2];
            menuButtons[6].GetComponentInChildren<Text>().text = spanishMenuButtons[3]; menuButtons[7].GetComponentInChildren<Text>().text = spanishMenuButtons[3];
            menuButtons[8].GetComponent<Text>().text = spanishMenuButtons[0];   menuButtons[9].GetComponent<Text>().text = spanishMenuButtons[1];
            menuButtons[10].GetComponent<Text>().text = spanishCategories[0]; menuButtons[11].GetComponent<Text>().text = spanishCategories[0];
            // Literal Spanish caption and tap prompt.
            menuButtons[12].GetComponent<Text>().text = "Nivel";
            menuButtons[13].GetComponent<Text>().text = "PRESIONE AQUÍ";
            menuButtons[14].GetComponent<Text>().text = spanishButtonsMenu[2]; menuButtons[15].GetComponent<Text>().text = spanishButtonsMenu[3]; menuButtons[16].GetComponent<Text>().text = spanishButtonsMenu[4];
            menuButtons[17].GetComponent<Text>().text = spanishButtonsMenu[0]; menuButtons[18].GetComponent<Text>().text = spanishButtonsMenu[1];
            menuButtons[19].GetComponent<Text>().text = spanishButtonsMenu[0]; menuButtons[20].GetComponent<Text>().text = spanishButtonsMenu[1];
            for (int i = 0; i < categories.Length; i++)
            {
                categories[i].GetComponentInChildren<Text>(true).text = spanishCategories[i];
            }
            // Same month lookup as the English branch: Month minus 1 picks from the Spanish names.
            month.GetComponent<Text>().text = spanishMonth[DateTime.Now.Month - 1];

            for (int i = 0; i < instantObjects.Length - 2; i++)
            {
                instantObjects[i].GetComponent<Text>().text = spanishInstant[i];
            }
            instantObjects[4].GetComponentInChildren<Text>(true).text = spanishButtonsMenu[0];
            instantObjects[5].GetComponentInChildren<Text>(true).text = spanishButtonsMenu[1];
            for (int i = 0; i < journeyInstructions.Length; i++)
            {
                journeyInstructions[i].GetComponent<Text>().text = spanishJourneyInstructions[i];
            }
            for (int i = 0; i < instantInstructions.Length; i++)
            {
                instantInstructions[i].GetComponent<Text>().text = spanishInstantInstructions[i];
            }
            for (int i = 0; i < shopButtons.Length; i++)
            {
                // Spanish sprites start five entries in, so button 0 uses shopImages[5].
                shopButtons[i].GetComponent<Image>().sprite = shopImages[i+5];
            }
            for (int i = 0; i < backButtons.Length; i++)
            {
                // Index 1 picks the Spanish back label.
                backButtons[i].GetComponent<Text>().text = backTranslation[1];
            }
            for (int i = 0; i < calendarTexts.Length; i++)
            {
                if (i == 3)
                {
                    // Same check as the English branch; a nonzero flag shows
                    // leaderboardExtensionTranslation[1].
                    if (PlayerPrefs.GetInt("hasEnteredLeaderboard") == 0)
                    {
                        calendarTexts[i].GetComponent<Text>().text = spanishCalendar[i];
                    }
                    else
                    {
                        calendarTexts[i].GetComponent<Text>().text = leaderboardExtensionTranslation[1];
                    }
                }
                else
                {
                    calendarTexts[i].GetComponent<Text>().text = spanishCalendar[i];
                }
            }
            // Index 1 picks the Spanish calendar instruction.
            calendarInsObj.GetComponent<Text>().text = calendarInstructions[1];
        }
        else if (PlayerPrefs.GetString("language") == "portuguese")
        {
            // Same layout as the English branch, with the Portuguese tables and language index 2
            // for the single tables.
            menuButtons[0].GetComponentInChildren<Text>().text = portugueseMenuButtons[0]; menuButtons[1].GetComponentInChildren<Text>().text = portugueseMenuButtons[0];
            menuButtons[2].GetComponentInChildren<Text>().text = portugueseMenuButtons[1]; menuButtons[3].GetComponentInChildren<Text>().text = portugueseMenuButtons[1];
            menuButtons[4].GetComponentInChildren<Text>().text = portugueseMenuButtons[2]; menuButtons[5].GetComponentInChildren<Text>().text = portugueseMenuButtons[2];
            menuButtons[6].GetComponentInChildren<Text>().text = portugueseMenuButtons[3]; menuButtons[7].GetComponentInChildren<Text>().text = portugueseMenuButtons[3];
            menuButtons[8].GetComponent<Text>().text = portugueseMenuButtons[0];
            menuButtons[9].GetComponent<Text>().text = portugueseMenuButtons[1];
            menuButtons[10].GetComponent<Text>().text = portugueseCategories[0]; menuButtons[11].GetComponent<Text>().text = portugueseCategories[0];
            // Literal Portuguese caption and tap prompt.
            menuButtons[12].GetComponent<Text>().text = "Nivel";
            menuButtons[13].GetComponent<Text>().text = "APERTE AQUI";
            menuButtons[14].GetComponent<Text>().text = portugueseButtonsMenu[2]; menuButtons[15].GetComponent<Text>().text = portugueseButtonsMenu[3]; menuButtons[16].GetComponent<Text>().text = portugueseButtonsMenu[4];
            menuButtons[17].GetComponent<Text>().text = portugueseButtonsMenu[0]; menuButtons[18].GetComponent<Text>().text = portugueseButtonsMenu[1];
            menuButtons[19].GetComponent<Text>().text = portugueseButtonsMenu[0]; menuButtons[20].GetComponent<Text>().text = portugueseButtonsMenu[1];
            for (int i = 0; i < categories.Length; i++)
            {
                categories[i].GetComponentInChildren<Text>(true).text = portugueseCategories[i];
            }
            // Same month lookup as the other branches, using the Portuguese names.
            month.GetComponent<Text>().text = portugueseMonth[DateTime.Now.Month - 1];

            for (int i = 0; i < instantObjects.Length-2; i++)
            {
                instantObjects[i].GetComponent<Text>().text = portugueseInstant[i];
            }
            instantObjects[4].GetComponentInChildren<Text>(true).text = portugueseButtonsMenu[0];
            instantObjects[5].GetComponentInChildren<Text>(true).text = portugueseButtonsMenu[1];
            for (int i = 0; i < journeyInstructions.Length; i++)
            {
                journeyInstructions[i].GetComponent<Text>().text = portugueseJourneyInstructions[i];
            }
            for (int i = 0; i < instantInstructions.Length; i++)
            {
                instantInstructions[i].GetComponent<Text>().text = portugueseInstantInstructions[i];
            }
            for (int i = 0; i < shopButtons.Length; i++)
            {
                // Portuguese sprites start ten entries in, so button 2 uses shopImages[12].
                shopButtons[i].GetComponent<Image>().sprite = shopImages[i+10];

            }
            for (int i = 0; i < backButtons.Length; i++)
            {
                // Index 2 picks the Portuguese back label.
                backButtons[i].GetComponent<Text>().text = backTranslation[2];
            }
            for (int i = 0; i < calendarTexts.Length; i++)
            {
                if (i == 3)
                {
                    // Same check as the other branches; a nonzero flag shows
                    // leaderboardExtensionTranslation[2].
                    if (PlayerPrefs.GetInt("hasEnteredLeaderboard") == 0)
                    {
                        calendarTexts[i].GetComponent<Text>().text = portugueseCalendar[i];
                    }
                    else
                    {
                        calendarTexts[i].GetComponent<Text>().text = leaderboardExtensionTranslation[2];
                    }
                }
                else
                {
                    calendarTexts[i].GetComponent<Text>().text = portugueseCalendar[i];
                }
            }
            // Index 2 picks the Portuguese calendar instruction.
            calendarInsObj.GetComponent<Text>().text = calendarInstructions[2];
        }


        // Runs for every stored name, matched or not. The day label turns yellow and shows the day
        // of the month, for example "7" on the 7th, with no leading zero.
        day.GetComponent<Text>().color = Color.yellow;
        day.GetComponent<Text>().text = DateTime.Now.Day.ToString();
    }

    /// <summary>
    /// Fills in-game labels, game tutorial lines, in-game shop sprites, the infinite-mode text and
    /// the missing-letters hint from the stored language. As in translateMenu, a name matching none
    /// of the three branches changes nothing here.
    /// </summary>
    public void translateGame()
    {
        if (PlayerPrefs.GetString("language") == "english")
        {
            // Label i comes from entry i of the 29-entry English table.
            for (int i = 0; i < gameObjects.Length; i++)
            {
                gameObjects[i].GetComponent<Text>().text = englishButtonsGame[i];
            }

            // Tutorial object i takes English game line i; there are nine lines.
            for (int i = 0; i < gameInstructions.Length; i++)
            {
                gameInstructions[i].GetComponent<Text>().text = englishGameInstructions[i];
            }
            // The count comes from shopButtons while the writes go to shopButtonsGame, with the
            // same sprite offset as the menu (0 for English).
            for (int i = 0; i < shopButtons.Length; i++)
            {
                shopButtonsGame[i].GetComponent<Image>().sprite = shopImages[i];
            }
            // Index 0 picks the English infinite-mode text and missing-letters hint.
            leaderboardInstruction.GetComponent<Text>().text = leaderboardInstructions[0];
            missingLettersPopUp.GetComponent<Text>().text = missingWordsIns[0];
        }
        else if (PlayerPrefs.GetString("language") == "spanish")
        {
            for (int i = 0; i < gameObjects.Length; i++)
            {
                // Label i comes from the Spanish in-game table, aligned entry for entry with the
                // English one.
                gameObjects[i].GetComponent<Text>().text = spanishButtonsGame[i];
            }

            for (int i = 0; i < gameInstructions.Length; i++)
            {
                gameInstructions[i].GetComponent<Text>().text = spanishGameInstructions[i];
            }
            for (int i = 0; i < shopButtons.Length; i++)
            {
                // Spanish in-game shop sprites use offset 5, matching the menu.
                shopButtonsGame[i].GetComponent<Image>().sprite = shopImages[i+5];
            }
            // Index 1 picks the Spanish infinite-mode text and missing-letters hint.
            leaderboardInstruction.GetComponent<Text>().text = leaderboardInstructions[1];
            missingLettersPopUp.GetComponent<Text>().text = missingWordsIns[1];
        }
        else if (PlayerPrefs.GetString("language") == "portuguese")
        {
            for (int i = 0; i < gameObjects.Length; i++)
            {
                // Label i comes from the Portuguese in-game table, aligned entry for entry with
                // the English one.
                gameObjects[i].GetComponent<Text>().text = portugueseButtonsGame[i];
            }

            for (int i = 0; i < gameInstructions.Length; i++)
            {
                gameInstructions[i].GetComponent<Text>().text = portugueseGameInstructions[i];
            }
            for (int i = 0; i < shopButtons.Length; i++)
            {
                // Portuguese in-game shop sprites use offset 10, matching the menu.
                shopButtonsGame[i].GetComponent<Image>().sprite = shopImages[i+10];
            }
            // Index 2 picks the Portuguese infinite-mode text and missing-letters hint.
            leaderboardInstruction.GetComponent<Text>().text = leaderboardInstructions[2];
            missingLettersPopUp.GetComponent<Text>().text = missingWordsIns[2];
        }
    }
}
