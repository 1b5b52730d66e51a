/*
 * Exposes a fixed catalog of user-facing text as static read-only properties, so callers can write
 * ReDrawStrings.HelpTitle instead of passing key strings around. Each getter passes a string
 * literal to the inherited GetString and returns whatever that call yields, unchanged. The literal
 * in each getter is spelled exactly like the property's own name, so the property name doubles as
 * the resource key. The class keeps no fields and no cache, so every property read performs a new
 * GetString call and reflects what that call returns at that moment. No instance and no set-up
 * call are needed before reading any property.
 */
namespace ReDraw.Shared.Strings
{
    /// <summary>
    /// GetString comes from StringsBase. It is called unqualified from static getters, so it must
    /// be a static member that this derived class can reach. The class declares no fields or
    /// constructors of its own, so it adds no state beyond what StringsBase holds.
    /// </summary>
    public class ReDrawStrings: StringsBase
    {

        /// <summary>
        /// All properties follow one pattern: a getter-only static property whose body is a single
        /// GetString call with a constant key. The key is the literal, not the property name.
        /// Renaming a property leaves the key untouched, while editing the literal changes which
        /// entry is read even if the name stays the same. When adding an entry, keep the literal
        /// and the name identical, as every existing property does. The order of the properties has
        /// no effect on lookups.
        /// </summary>
        public static string AboutAllRightsReserved { get { return GetString ("AboutAllRightsReserved"); } }
        public static string AboutBuyDescription { get { return GetString ("AboutBuyDescription"); } }
        public static string AboutBuyRateAndReview { get { return GetString ("AboutBuyRateAndReview"); } }
        public static string AboutCheckOutCredits { get { return GetString ("AboutCheckOutCredits"); } }
        /// <summary>
        /// Each About-prefixed key here is looked up on its own. The class offers no way to fetch a
        /// whole group by prefix, so screens that show several of these read each property
        /// separately.
        /// </summary>
        public static string AboutCopyRight { get { return GetString ("AboutCopyRight"); } }
        public static string AboutCreditsTitle { get { return GetString ("AboutCreditsTitle"); } }
        public static string AboutFeedbackSubject { get { return GetString ("AboutFeedbackSubject"); } }
        public static string AboutMarketplaceReview { get { return GetString ("AboutMarketplaceReview"); } }
        public static string AboutRateAndReview { get { return GetString ("AboutRateAndReview"); } }
        public static string AboutSendFeedback { get { return GetString ("AboutSendFeedback"); } }
        /// <summary>
        /// The name is used as it stands. Whatever text GetString returns is handed to the caller
        /// unchanged, because this getter does no formatting or substitution of its own.
        /// </summary>
        public static string AboutTitleAndV { get { return GetString ("AboutTitleAndV"); } }
        /// <summary>
        /// These four keys share the AppBar prefix. Reading one of them costs the same single
        /// GetString call as any other property in the class.
        /// </summary>
        public static string AppBarCalculate { get { return GetString ("AppBarCalculate"); } }
        public static string AppBarRedo { get { return GetString ("AppBarRedo"); } }
        public static string AppBarReset { get { return GetString ("AppBarReset"); } }
        public static string AppBarUndo { get { return GetString ("AppBarUndo"); } }
        public static string CreditsDescription { get { return GetString ("CreditsDescription"); } }
        public static string CreditsDreamstime { get { return GetString ("CreditsDreamstime"); } }
        public static string CreditsThankYou { get { return GetString ("CreditsThankYou"); } }
        /// <summary>
        /// The Finished-prefixed keys run through FinishedWatchFutureUpdates, and
        /// FinishedCongratulations and FinishedPack appear further down. Entries are not kept
        /// grouped or sorted by prefix, so search by name rather than by position.
        /// </summary>
        public static string FinishedDeveloperName { get { return GetString ("FinishedDeveloperName"); } }
        public static string FinishedHomeButton { get { return GetString ("FinishedHomeButton"); } }
        public static string FinishedLastLevel { get { return GetString ("FinishedLastLevel"); } }
        public static string FinishedLastLevelTrial { get { return GetString ("FinishedLastLevelTrial"); } }
        public static string FinishedMarketplaceReview { get { return GetString ("FinishedMarketplaceReview"); } }
        public static string FinishedSendFeedback { get { return GetString ("FinishedSendFeedback"); } }
        public static string FinishedThankYou { get { return GetString ("FinishedThankYou"); } }
        public static string FinishedWatchFutureUpdates { get { return GetString ("FinishedWatchFutureUpdates"); } }
        public static string HelpHappyDrawing { get { return GetString ("HelpHappyDrawing"); } }
        public static string HelpPlayButton { get { return GetString ("HelpPlayButton"); } }
        /// <summary>
        /// The digits are part of the key. HelpText2, for example, passes "HelpText2". The class
        /// has no indexed accessor that builds "HelpText" plus a number, so code that wants the
        /// n-th help text must name the property itself. Adding a fourth needs both a new property
        /// and a matching resource entry.
        /// </summary>
        public static string HelpText1 { get { return GetString ("HelpText1"); } }
        public static string HelpText2 { get { return GetString ("HelpText2"); } }
        public static string HelpText3 { get { return GetString ("HelpText3"); } }
        /// <summary>
        /// HelpTip1 to HelpTip3 follow the same numbered scheme as HelpText1 to HelpText3 above.
        /// They are separate keys, so any pairing between a text and a tip with the same digit lies
        /// outside this class.
        /// </summary>
        public static string HelpTip1 { get { return GetString ("HelpTip1"); } }
        public static string HelpTip2 { get { return GetString ("HelpTip2"); } }
        public static string HelpTip3 { get { return GetString ("HelpTip3"); } }
        public static string HelpTitle { get { return GetString ("HelpTitle"); } }
        public static string HelpTutorialButton { get { return GetString ("HelpTutorialButton"); } }
        public static string HelpWelcome { get { return GetString ("HelpWelcome"); } }
        /// <summary>
        /// These two keys are read independently. Choosing between them is left to the caller,
        /// because the class holds no game state that could make that choice.
        /// </summary>
        public static string HomePlayTextContinue { get { return GetString ("HomePlayTextContinue"); } }
        public static string HomePlayTextStart { get { return GetString ("HomePlayTextStart"); } }
        public static string LevelViewBest { get { return GetString ("LevelViewBest"); } }
        public static string LevelViewHome { get { return GetString ("LevelViewHome"); } }
        public static string LevelViewNewHighScore { get { return GetString ("LevelViewNewHighScore"); } }
        public static string LevelViewNext { get { return GetString ("LevelViewNext"); } }
        public static string LevelViewOverlayMatch { get { return GetString ("LevelViewOverlayMatch"); } }
        public static string LevelViewPlay { get { return GetString ("LevelViewPlay"); } }
        public static string LevelViewRestart { get { return GetString ("LevelViewRestart"); } }
        public static string LevelViewSave { get { return GetString ("LevelViewSave"); } }
        public static string LevelViewTapAndDraw { get { return GetString ("LevelViewTapAndDraw"); } }
        public static string LevelViewTapAnyWhereToReturn { get { return GetString ("LevelViewTapAnyWhereToReturn"); } }
        public static string LevelViewViewResult { get { return GetString ("LevelViewViewResult"); } }
        /// <summary>
        /// The PanoHeader-prefixed keys are spread across the file. PanoHeaderLearn and
        /// PanoHeaderPlay appear much further down than About, Home, Levels and Overall.
        /// </summary>
        public static string PanoHeaderAbout { get { return GetString ("PanoHeaderAbout"); } }
        public static string PanoHeaderHome { get { return GetString ("PanoHeaderHome"); } }
        public static string PanoHeaderLevels { get { return GetString ("PanoHeaderLevels"); } }
        public static string PanoHeaderOverall { get { return GetString ("PanoHeaderOverall"); } }
        public static string SettingsSelectStrokeColor { get { return GetString ("SettingsSelectStrokeColor"); } }
        public static string SettingsTitle { get { return GetString ("SettingsTitle"); } }
        public static string ImageSavedToSavedPicturesAlbum { get { return GetString ("ImageSavedToSavedPicturesAlbum"); } }
        /// <summary>
        /// Level names use the prefix "_Level_" followed by a lower-case word. The leading
        /// underscore keeps these valid C# identifiers and is passed through to GetString as part
        /// of the key. No member here maps a level identifier to its property, so a caller holding
        /// a level name has to choose the property explicitly.
        /// </summary>
        public static string _Level_apple { get { return GetString ("_Level_apple"); } }
        public static string _Level_balloon { get { return GetString ("_Level_balloon"); } }
        public static string _Level_banana { get { return GetString ("_Level_banana"); } }
        public static string _Level_bell { get { return GetString ("_Level_bell"); } }
        public static string _Level_book { get { return GetString ("_Level_book"); } }
        public static string _Level_butterfly { get { return GetString ("_Level_butterfly"); } }
        public static string _Level_cap { get { return GetString ("_Level_cap"); } }
        public static string _Level_carrot { get { return GetString ("_Level_carrot"); } }
        public static string _Level_cherries { get { return GetString ("_Level_cherries"); } }
        public static string _Level_circle { get { return GetString ("_Level_circle"); } }
        public static string _Level_clubs { get { return GetString ("_Level_clubs"); } }
        public static string _Level_comet { get { return GetString ("_Level_comet"); } }
        public static string _Level_corner { get { return GetString ("_Level_corner"); } }
        public static string _Level_cross { get { return GetString ("_Level_cross"); } }
        public static string _Level_diamonds { get { return GetString ("_Level_diamonds"); } }
        public static string _Level_dog { get { return GetString ("_Level_dog"); } }
        public static string _Level_flower { get { return GetString ("_Level_flower"); } }
        public static string _Level_glass { get { return GetString ("_Level_glass"); } }
        public static string _Level_glove { get { return GetString ("_Level_glove"); } }
        public static string _Level_grapes { get { return GetString ("_Level_grapes"); } }
        public static string _Level_hearts { get { return GetString ("_Level_hearts"); } }
        public static string _Level_house { get { return GetString ("_Level_house"); } }
        /// <summary>
        /// Multi-word level keys keep their inner underscores verbatim. _Level_ice_cream passes
        /// "_Level_ice_cream", not a spaced or camel-cased form.
        /// </summary>
        public static string _Level_ice_cream { get { return GetString ("_Level_ice_cream"); } }
        public static string _Level_igloo { get { return GetString ("_Level_igloo"); } }
        public static string _Level_lamp { get { return GetString ("_Level_lamp"); } }
        public static string _Level_leaf { get { return GetString ("_Level_leaf"); } }
        public static string _Level_lolcat { get { return GetString ("_Level_lolcat"); } }
        public static string _Level_moon { get { return GetString ("_Level_moon"); } }
        public static string _Level_mushroom { get { return GetString ("_Level_mushroom"); } }
        /// <summary>
        /// The key is used exactly as spelled here. Correcting the spelling in only the property
        /// name or only the literal would break the match between them and the resource entry.
        /// </summary>
        public static string _Level_neklace { get { return GetString ("_Level_neklace"); } }
        public static string _Level_orange { get { return GetString ("_Level_orange"); } }
        public static string _Level_pear { get { return GetString ("_Level_pear"); } }
        public static string _Level_rabbit { get { return GetString ("_Level_rabbit"); } }
        public static string _Level_ring { get { return GetString ("_Level_ring"); } }
        public static string _Level_rocket { get { return GetString ("_Level_rocket"); } }
        public static string _Level_saturn { get { return GetString ("_Level_saturn"); } }
        public static string _Level_scarf { get { return GetString ("_Level_scarf"); } }
        public static string _Level_skewed { get { return GetString ("_Level_skewed"); } }
        public static string _Level_spades { get { return GetString ("_Level_spades"); } }
        public static string _Level_strawberry { get { return GetString ("_Level_strawberry"); } }
        public static string _Level_sun { get { return GetString ("_Level_sun"); } }
        public static string _Level_tent { get { return GetString ("_Level_tent"); } }
        /// <summary>
        /// The key "_Level_three_o_clock" is distinct from "GroupNameThreeOClock" further down. A
        /// level and a group with similar names are still looked up through separate, unrelated
        /// keys.
        /// </summary>
        public static string _Level_three_o_clock { get { return GetString ("_Level_three_o_clock"); } }
        public static string _Level_tulip { get { return GetString ("_Level_tulip"); } }
        public static string _Level_ursamajor { get { return GetString ("_Level_ursamajor"); } }
        public static string _Level_vertical { get { return GetString ("_Level_vertical"); } }
        public static string _Level_watering_can { get { return GetString ("_Level_watering_can"); } }
        public static string _Level_wavy { get { return GetString ("_Level_wavy"); } }
        public static string _Level_whistle { get { return GetString ("_Level_whistle"); } }
        public static string _Level_zigzag { get { return GetString ("_Level_zigzag"); } }
        /// <summary>
        /// Four Tilt-prefixed keys are declared in two places: three here and TiltDescription3 a
        /// few lines below. All four go through the same GetString path.
        /// </summary>
        public static string TiltAlertMessage { get { return GetString ("TiltAlertMessage"); } }
        public static string TiltDescription1 { get { return GetString ("TiltDescription1"); } }
        public static string TiltDescription2 { get { return GetString ("TiltDescription2"); } }
        public static string TiltOverDrawnText { get { return GetString ("TiltOverDrawnText"); } }
        /// <summary>
        /// The Header and Description keys for the drawing limit are read separately.
        /// SettingsDrawingLimitPaidDesc, declared later among the purchase entries, is a third
        /// independent key for the same setting area.
        /// </summary>
        public static string SettingsDrawingLimitDescription { get { return GetString ("SettingsDrawingLimitDescription"); } }
        public static string SettingsDrawingLimitHeader { get { return GetString ("SettingsDrawingLimitHeader"); } }
        public static string TiltDescription3 { get { return GetString ("TiltDescription3"); } }
        /// <summary>
        /// ToggleOff and ToggleOn are two plain keys. Which one to show is left to the caller,
        /// because neither getter takes or inspects a flag.
        /// </summary>
        public static string ToggleOff { get { return GetString ("ToggleOff"); } }
        public static string ToggleOn { get { return GetString ("ToggleOn"); } }
        public static string FinishedCongratulations { get { return GetString ("FinishedCongratulations"); } }
        public static string PanoHeaderLearn { get { return GetString ("PanoHeaderLearn"); } }
        public static string PanoHeaderPlay { get { return GetString ("PanoHeaderPlay"); } }
        /// <summary>
        /// There are twenty-six letter levels, A to Z, each keyed "_Level_letter_" plus one
        /// upper-case letter. The letter's case is passed to GetString unchanged, so the literal
        /// must match the resource entry's casing exactly.
        /// </summary>
        public static string _Level_letter_A { get { return GetString ("_Level_letter_A"); } }
        public static string _Level_letter_B { get { return GetString ("_Level_letter_B"); } }
        public static string _Level_letter_C { get { return GetString ("_Level_letter_C"); } }
        public static string _Level_letter_D { get { return GetString ("_Level_letter_D"); } }
        public static string _Level_letter_E { get { return GetString ("_Level_letter_E"); } }
        public static string _Level_letter_F { get { return GetString ("_Level_letter_F"); } }
        public static string _Level_letter_G { get { return GetString ("_Level_letter_G"); } }
        public static string _Level_letter_H { get { return GetString ("_Level_letter_H"); } }
        public static string _Level_letter_I { get { return GetString ("_Level_letter_I"); } }
        public static string _Level_letter_J { get { return GetString ("_Level_letter_J"); } }
        public static string _Level_letter_K { get { return GetString ("_Level_letter_K"); } }
        public static string _Level_letter_L { get { return GetString ("_Level_letter_L"); } }
        public static string _Level_letter_M { get { return GetString ("_Level_letter_M"); } }
        public static string _Level_letter_N { get { return GetString ("_Level_letter_N"); } }
        public static string _Level_letter_O { get { return GetString ("_Level_letter_O"); } }
        public static string _Level_letter_P { get { return GetString ("_Level_letter_P"); } }
        public static string _Level_letter_Q { get { return GetString ("_Level_letter_Q"); } }
        public static string _Level_letter_R { get { return GetString ("_Level_letter_R"); } }
        public static string _Level_letter_S { get { return GetString ("_Level_letter_S"); } }
        public static string _Level_letter_T { get { return GetString ("_Level_letter_T"); } }
        public static string _Level_letter_U { get { return GetString ("_Level_letter_U"); } }
        public static string _Level_letter_V { get { return GetString ("_Level_letter_V"); } }
        public static string _Level_letter_W { get { return GetString ("_Level_letter_W"); } }
        public static string _Level_letter_X { get { return GetString ("_Level_letter_X"); } }
        public static string _Level_letter_Y { get { return GetString ("_Level_letter_Y"); } }
        public static string _Level_letter_Z { get { return GetString ("_Level_letter_Z"); } }
        /// <summary>
        /// These About entries come after the letter levels, which again shows that entries are not
        /// grouped by prefix. AboutBuyFull, AboutFull and AboutTrial are three separate keys, and
        /// choosing among them is the caller's job.
        /// </summary>
        public static string AboutDevelopersBlog { get { return GetString ("AboutDevelopersBlog"); } }
        public static string AboutFeedback { get { return GetString ("AboutFeedback"); } }
        public static string AboutMoreAppsByMe { get { return GetString ("AboutMoreAppsByMe"); } }
        public static string AboutBuyFull { get { return GetString ("AboutBuyFull"); } }
        public static string AboutFull { get { return GetString ("AboutFull"); } }
        public static string AboutThankYouForSupporting { get { return GetString ("AboutThankYouForSupporting"); } }
        public static string AboutTrial { get { return GetString ("AboutTrial"); } }
        /// <summary>
        /// The GroupName-prefixed keys appear in several blocks, here, further down and among the
        /// Extreme entries. Each is a standalone lookup with no link in this class to the levels it
        /// names.
        /// </summary>
        public static string GroupNameAceOfSpades { get { return GetString ("GroupNameAceOfSpades"); } }
        public static string GroupNameAnimals { get { return GetString ("GroupNameAnimals"); } }
        public static string GroupNameFruitsVegetables { get { return GetString ("GroupNameFruitsVegetables"); } }
        public static string GroupNameLetters { get { return GetString ("GroupNameLetters"); } }
        public static string GroupNameSpace { get { return GetString ("GroupNameSpace"); } }
        public static string GroupNameTheBeginning { get { return GetString ("GroupNameTheBeginning"); } }
        public static string GroupNameThingsAroundYou { get { return GetString ("GroupNameThingsAroundYou"); } }
        public static string GroupNameThreeOClock { get { return GetString ("GroupNameThreeOClock"); } }
        public static string GroupNameWhereWeLive { get { return GetString ("GroupNameWhereWeLive"); } }
        /// <summary>
        /// The LevelPack-prefixed keys here sit next to LevelPackLearn, LevelPack2 and
        /// LevelPackExtreme declared further down. The plural LevelPacks is its own key, not a
        /// collection of the others.
        /// </summary>
        public static string LevelPackComingSoon { get { return GetString ("LevelPackComingSoon"); } }
        public static string LevelPackLetters { get { return GetString ("LevelPackLetters"); } }
        public static string LevelPackOriginal { get { return GetString ("LevelPackOriginal"); } }
        public static string LevelPacks { get { return GetString ("LevelPacks"); } }
        public static string GroupNameNumbers { get { return GetString ("GroupNameNumbers"); } }
        public static string GroupNameEatDrink { get { return GetString ("GroupNameEatDrink"); } }
        public static string GroupNameMonuments { get { return GetString ("GroupNameMonuments"); } }
        public static string GroupNameTransport { get { return GetString ("GroupNameTransport"); } }
        /// <summary>
        /// Ten number levels, zero to nine, spell the digit out in the key. _Level_number_seven
        /// passes "_Level_number_seven", so a caller holding the integer 7 cannot form the property
        /// name from it directly.
        /// </summary>
        public static string _Level_number_zero { get { return GetString ("_Level_number_zero"); } }
        public static string _Level_number_one { get { return GetString ("_Level_number_one"); } }
        public static string _Level_number_two { get { return GetString ("_Level_number_two"); } }
        public static string _Level_number_three { get { return GetString ("_Level_number_three"); } }
        public static string _Level_number_four { get { return GetString ("_Level_number_four"); } }
        public static string _Level_number_five { get { return GetString ("_Level_number_five"); } }
        public static string _Level_number_six { get { return GetString ("_Level_number_six"); } }
        public static string _Level_number_seven { get { return GetString ("_Level_number_seven"); } }
        public static string _Level_number_eight { get { return GetString ("_Level_number_eight"); } }
        public static string _Level_number_nine { get { return GetString ("_Level_number_nine"); } }
        public static string LevelPackLearn { get { return GetString ("LevelPackLearn"); } }
        public static string LevelPack2 { get { return GetString ("LevelPack2"); } }
        /// <summary>
        /// The block of level keys that follows mixes words joined by underscores, for example
        /// "_Level_air_balloon". Like the earlier levels, it is kept in one block but not sorted
        /// against them.
        /// </summary>
        public static string _Level_airplane { get { return GetString ("_Level_airplane"); } }
        public static string _Level_air_balloon { get { return GetString ("_Level_air_balloon"); } }
        public static string _Level_bicycle { get { return GetString ("_Level_bicycle"); } }
        public static string _Level_boat { get { return GetString ("_Level_boat"); } }
        public static string _Level_bread { get { return GetString ("_Level_bread"); } }
        public static string _Level_bus { get { return GetString ("_Level_bus"); } }
        public static string _Level_car { get { return GetString ("_Level_car"); } }
        public static string _Level_cheese { get { return GetString ("_Level_cheese"); } }
        public static string _Level_chicken { get { return GetString ("_Level_chicken"); } }
        public static string _Level_christ_the_redeemer { get { return GetString ("_Level_christ_the_redeemer"); } }
        public static string _Level_cocktail { get { return GetString ("_Level_cocktail"); } }
        public static string _Level_cup { get { return GetString ("_Level_cup"); } }
        public static string _Level_eiffel_tower { get { return GetString ("_Level_eiffel_tower"); } }
        public static string _Level_fish { get { return GetString ("_Level_fish"); } }
        public static string _Level_helicopter { get { return GetString ("_Level_helicopter"); } }
        public static string _Level_liberty_statue { get { return GetString ("_Level_liberty_statue"); } }
        public static string _Level_pisa_tower { get { return GetString ("_Level_pisa_tower"); } }
        public static string _Level_plum { get { return GetString ("_Level_plum"); } }
        public static string _Level_pyramids { get { return GetString ("_Level_pyramids"); } }
        public static string _Level_sausage { get { return GetString ("_Level_sausage"); } }
        public static string _Level_taj_mahal { get { return GetString ("_Level_taj_mahal"); } }
        public static string _Level_teapot { get { return GetString ("_Level_teapot"); } }
        public static string _Level_torii_gate { get { return GetString ("_Level_torii_gate"); } }
        public static string _Level_tower_bridge { get { return GetString ("_Level_tower_bridge"); } }
        public static string _Level_train { get { return GetString ("_Level_train"); } }
        public static string _Level_walking { get { return GetString ("_Level_walking"); } }
        public static string _Level_washington_monument { get { return GetString ("_Level_washington_monument"); } }
        /// <summary>
        /// Purchase entries come as title, description and price keys for each product. The price
        /// is fetched as text like any other entry and is not computed or formatted here, so it can
        /// change only through the resource that GetString reads.
        /// </summary>
        public static string PurchaseTitle { get { return GetString ("PurchaseTitle"); } }
        public static string PurchaseLevelPack2Desc { get { return GetString ("PurchaseLevelPack2Desc"); } }
        public static string PurchaseLevelPack2Price { get { return GetString ("PurchaseLevelPack2Price"); } }
        public static string PurchaseLevelPack2Title { get { return GetString ("PurchaseLevelPack2Title"); } }
        public static string PurchaseLevelPackLearnDesc { get { return GetString ("PurchaseLevelPackLearnDesc"); } }
        public static string PurchaseLevelPackLearnPrice { get { return GetString ("PurchaseLevelPackLearnPrice"); } }
        public static string PurchaseLevelPackLearnTitle { get { return GetString ("PurchaseLevelPackLearnTitle"); } }
        public static string PurchaseUnlimitedInkDesc { get { return GetString ("PurchaseUnlimitedInkDesc"); } }
        public static string PurchaseUnlimitedInkPrice { get { return GetString ("PurchaseUnlimitedInkPrice"); } }
        public static string PurchaseUnlimitedInkTitle { get { return GetString ("PurchaseUnlimitedInkTitle"); } }
        /// <summary>
        /// This key is listed among the purchase entries but is read exactly like
        /// SettingsDrawingLimitDescription above. Choosing which of the two to show is left to the
        /// caller.
        /// </summary>
        public static string SettingsDrawingLimitPaidDesc { get { return GetString ("SettingsDrawingLimitPaidDesc"); } }
        public static string AboutPurchaseProducts { get { return GetString ("AboutPurchaseProducts"); } }
        /// <summary>
        /// This is a general-purpose key with no prefix. Like every other entry, it just returns
        /// the GetString result for its literal.
        /// </summary>
        public static string SomethingHasHappened { get { return GetString ("SomethingHasHappened"); } }
        public static string GroupNameStuff { get { return GetString ("GroupNameStuff"); } }
        public static string PurchaseRemoveAdsTipCaption { get { return GetString ("PurchaseRemoveAdsTipCaption"); } }
        public static string PurchaseRemoveAdsTipText { get { return GetString ("PurchaseRemoveAdsTipText"); } }
        /// <summary>
        /// The translator credit keys are not adjacent. CreditsChineseTranslator is here, and the
        /// Spanish and Russian entries are further down, so a credits screen has to name each one.
        /// </summary>
        public static string CreditsChineseTranslator { get { return GetString ("CreditsChineseTranslator"); } }
        public static string SettingsSelectLanguage { get { return GetString ("SettingsSelectLanguage"); } }
        public static string LevelPackExtreme { get { return GetString ("LevelPackExtreme"); } }
        /// <summary>
        /// There are six GroupNameExtreme keys, numbered 1 to 6, with the digit as part of each
        /// literal. No accessor builds these names from a number.
        /// </summary>
        public static string GroupNameExtreme1 { get { return GetString ("GroupNameExtreme1"); } }
        public static string GroupNameExtreme2 { get { return GetString ("GroupNameExtreme2"); } }
        public static string GroupNameExtreme3 { get { return GetString ("GroupNameExtreme3"); } }
        public static string GroupNameExtreme4 { get { return GetString ("GroupNameExtreme4"); } }
        public static string GroupNameExtreme5 { get { return GetString ("GroupNameExtreme5"); } }
        public static string GroupNameExtreme6 { get { return GetString ("GroupNameExtreme6"); } }
        /// <summary>
        /// This is the same title, description and price triple as the other purchase entries, here
        /// keyed with "LevelPackExtreme". The three properties are read independently.
        /// </summary>
        public static string PurchaseLevelPackExtremeDesc { get { return GetString ("PurchaseLevelPackExtremeDesc"); } }
        public static string PurchaseLevelPackExtremePrice { get { return GetString ("PurchaseLevelPackExtremePrice"); } }
        public static string PurchaseLevelPackExtremeTitle { get { return GetString ("PurchaseLevelPackExtremeTitle"); } }
        /// <summary>
        /// Extreme levels use keys of the form "_Level_extreme_" plus two numbers joined by an
        /// underscore. The first runs 14 to 18 and the second 1 to 6, which gives 30 properties.
        /// For example, _Level_extreme_16_3 passes "_Level_extreme_16_3". The numbers are only text
        /// inside the key and are not parsed here.
        /// </summary>
        public static string _Level_extreme_14_1 { get { return GetString ("_Level_extreme_14_1"); } }
        public static string _Level_extreme_14_2 { get { return GetString ("_Level_extreme_14_2"); } }
        public static string _Level_extreme_14_3 { get { return GetString ("_Level_extreme_14_3"); } }
        public static string _Level_extreme_14_4 { get { return GetString ("_Level_extreme_14_4"); } }
        public static string _Level_extreme_14_5 { get { return GetString ("_Level_extreme_14_5"); } }
        public static string _Level_extreme_14_6 { get { return GetString ("_Level_extreme_14_6"); } }
        public static string _Level_extreme_15_1 { get { return GetString ("_Level_extreme_15_1"); } }
        public static string _Level_extreme_15_2 { get { return GetString ("_Level_extreme_15_2"); } }
        public static string _Level_extreme_15_3 { get { return GetString ("_Level_extreme_15_3"); } }
        public static string _Level_extreme_15_4 { get { return GetString ("_Level_extreme_15_4"); } }
        public static string _Level_extreme_15_5 { get { return GetString ("_Level_extreme_15_5"); } }
        public static string _Level_extreme_15_6 { get { return GetString ("_Level_extreme_15_6"); } }
        /// <summary>
        /// This is the third block of six in the same pattern. Only the first number in the key
        /// changes from block to block.
        /// </summary>
        public static string _Level_extreme_16_1 { get { return GetString ("_Level_extreme_16_1"); } }
        public static string _Level_extreme_16_2 { get { return GetString ("_Level_extreme_16_2"); } }
        public static string _Level_extreme_16_3 { get { return GetString ("_Level_extreme_16_3"); } }
        public static string _Level_extreme_16_4 { get { return GetString ("_Level_extreme_16_4"); } }
        public static string _Level_extreme_16_5 { get { return GetString ("_Level_extreme_16_5"); } }
        public static string _Level_extreme_16_6 { get { return GetString ("_Level_extreme_16_6"); } }
        public static string _Level_extreme_17_1 { get { return GetString ("_Level_extreme_17_1"); } }
        public static string _Level_extreme_17_2 { get { return GetString ("_Level_extreme_17_2"); } }
        public static string _Level_extreme_17_3 { get { return GetString ("_Level_extreme_17_3"); } }
        public static string _Level_extreme_17_4 { get { return GetString ("_Level_extreme_17_4"); } }
        public static string _Level_extreme_17_5 { get { return GetString ("_Level_extreme_17_5"); } }
        public static string _Level_extreme_17_6 { get { return GetString ("_Level_extreme_17_6"); } }
        /// <summary>
        /// This is the last block of six. _Level_extreme_18_6 closes the series, so adding a
        /// further block means writing six new properties by hand.
        /// </summary>
        public static string _Level_extreme_18_1 { get { return GetString ("_Level_extreme_18_1"); } }
        public static string _Level_extreme_18_2 { get { return GetString ("_Level_extreme_18_2"); } }
        public static string _Level_extreme_18_3 { get { return GetString ("_Level_extreme_18_3"); } }
        public static string _Level_extreme_18_4 { get { return GetString ("_Level_extreme_18_4"); } }
        public static string _Level_extreme_18_5 { get { return GetString ("_Level_extreme_18_5"); } }
        public static string _Level_extreme_18_6 { get { return GetString ("_Level_extreme_18_6"); } }
        /// <summary>
        /// SettingsSound, SettingsMusic and SettingsEffects are three separate keys scattered
        /// through this part of the file. Any link between them is outside this class.
        /// </summary>
        public static string SettingsSound { get { return GetString ("SettingsSound"); } }
        /// <summary>
        /// These short keys appear together here, but each is an independent lookup. GetItForFree
        /// and NoThanks are plain text, with no action attached in this class.
        /// </summary>
        public static string AppOfTheDayMyAppFree { get { return GetString ("AppOfTheDayMyAppFree"); } }
        public static string GetItForFree { get { return GetString ("GetItForFree"); } }
        public static string NoThanks { get { return GetString ("NoThanks"); } }
        public static string CreditsSpanishTranslator { get { return GetString ("CreditsSpanishTranslator"); } }
        public static string CreditsRussianTranslator { get { return GetString ("CreditsRussianTranslator"); } }
        public static string SettingsMusic { get { return GetString ("SettingsMusic"); } }
        public static string SettingsEffects { get { return GetString ("SettingsEffects"); } }
        public static string FinishedPack { get { return GetString ("FinishedPack"); } }
        /// <summary>
        /// Yes, RateNow and AlreadyGotIt are generic keys with no prefix. Their text is whatever
        /// GetString returns for the bare word, and any screen may reuse them.
        /// </summary>
        public static string Yes { get { return GetString ("Yes"); } }
        public static string AboutLikePage { get { return GetString ("AboutLikePage"); } }
        public static string RateNow { get { return GetString ("RateNow"); } }
        public static string AlreadyGotIt { get { return GetString ("AlreadyGotIt"); } }
        /// <summary>
        /// The statistics-related keys MaxScore, GamesPlayed, Score and Statistics are plain
        /// labels. Any numbers shown beside them must be joined by the caller, because these
        /// getters take no arguments.
        /// </summary>
        public static string MaxScore { get { return GetString ("MaxScore"); } }
        public static string GamesPlayed { get { return GetString ("GamesPlayed"); } }
        public static string Score { get { return GetString ("Score"); } }
        public static string Statistics { get { return GetString ("Statistics"); } }
        /// <summary>
        /// Credits1 to Credits11 form an eleven-key numbered series, with the digit part of each
        /// literal. As with the help texts, a caller that shows them in sequence must reference
        /// each property by name.
        /// </summary>
        public static string Credits1 { get { return GetString("Credits1"); } }
        public static string Credits2 { get { return GetString("Credits2"); } }
        public static string Credits3 { get { return GetString("Credits3"); } }
        public static string Credits4 { get { return GetString("Credits4"); } }
        public static string Credits5 { get { return GetString("Credits5"); } }
        public static string Credits6 { get { return GetString("Credits6"); } }
        public static string Credits7 { get { return GetString("Credits7"); } }
        public static string Credits8 { get { return GetString("Credits8"); } }
        public static string Credits9 { get { return GetString("Credits9"); } }
        public static string Credits10 { get { return GetString("Credits10"); } }
        public static string Credits11 { get { return GetString("Credits11"); } }
        /// <summary>
        /// This is the final entry and follows the same single-call pattern as every property
        /// above. New entries can be added anywhere in the class, since position has no effect on
        /// lookup.
        /// </summary>
        public static string CreditsXamarin { get { return GetString("CreditsXamarin"); } }
    }
}
