/*
 * Exposes the strings held as static members on ReDrawStrings as instance properties, so code that
 * binds to instance property paths can show them. Each getter reads its ReDrawStrings member on
 * every call and stores nothing, so the value is whatever that member returns at the moment of the
 * read. Locale changes go through SetLocale, which lets the StringsBase base class handle the
 * locale first and then raises PropertyChanged with an empty property name, the
 * INotifyPropertyChanged signal that all properties changed. Listeners then re-read every getter,
 * and so pick up new-locale text as long as the ReDrawStrings members return text that depends on
 * the locale.
 */
using System;
using System.ComponentModel;

namespace ReDraw.Shared.Strings
{
	/// <summary>
	/// Adds change notification on top of the locale handling inherited from StringsBase. The class
	/// declares no fields, so its properties always read ReDrawStrings directly, and two instances
	/// return the same values. Each property name matches the ReDrawStrings member it returns one
	/// to one, and that name is also the path a binding uses. Renaming a ReDrawStrings member stops
	/// this class from compiling. Renaming a property here breaks any binding that still names the
	/// old path.
	/// </summary>
	public class BindableReDrawStrings: StringsBase, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Takes no arguments and does no setup, so code or markup that has nothing to pass can
		/// create the instance. This class never sets a locale on its own; the locale changes only
		/// through the SetLocale override below.
		/// </summary>
		public BindableReDrawStrings () { }


		/// <summary>
		/// Every property in this class has the same shape: a get-only accessor that returns the
		/// ReDrawStrings member of the same name. There is no setter, so a binding can only read
		/// these values. The only notice that they may have changed comes from
		/// TriggerUpdateBindings.
		/// </summary>
		public string AboutAllRightsReserved 
		{ 
			// Nothing is cached: this returns the ReDrawStrings value on each read. A listener
			// that re-reads after the change event therefore sees the current text, not a copy
			// taken when the instance was built.
			get { return ReDrawStrings.AboutAllRightsReserved; }
		}
		public string AboutBuyDescription 
		{ 
			get { return ReDrawStrings.AboutBuyDescription; }
		}
		public string AboutBuyRateAndReview 
		{ 
			get { return ReDrawStrings.AboutBuyRateAndReview; }
		}
		public string AboutCheckOutCredits 
		{ 
			get { return ReDrawStrings.AboutCheckOutCredits; }
		}
		public string AboutCopyRight 
		{ 
			get { return ReDrawStrings.AboutCopyRight; }
		}
		public string AboutCreditsTitle 
		{ 
			get { return ReDrawStrings.AboutCreditsTitle; }
		}
		public string AboutFeedbackSubject 
		{ 
			get { return ReDrawStrings.AboutFeedbackSubject; }
		}
		public string AboutMarketplaceReview 
		{ 
			get { return ReDrawStrings.AboutMarketplaceReview; }
		}
		public string AboutRateAndReview 
		{ 
			get { return ReDrawStrings.AboutRateAndReview; }
		}
		public string AboutSendFeedback 
		{ 
			get { return ReDrawStrings.AboutSendFeedback; }
		}
		public string AboutTitleAndV 
		{ 
			get { return ReDrawStrings.AboutTitleAndV; }
		}
		public string AppBarCalculate 
		{ 
			get { return ReDrawStrings.AppBarCalculate; }
		}
		public string AppBarRedo 
		{ 
			get { return ReDrawStrings.AppBarRedo; }
		}
		public string AppBarReset 
		{ 
			get { return ReDrawStrings.AppBarReset; }
		}
		public string AppBarUndo 
		{ 
			get { return ReDrawStrings.AppBarUndo; }
		}
		public string CreditsDescription 
		{ 
			get { return ReDrawStrings.CreditsDescription; }
		}
		public string CreditsDreamstime 
		{ 
			get { return ReDrawStrings.CreditsDreamstime; }
		}
		public string CreditsThankYou 
		{ 
			get { return ReDrawStrings.CreditsThankYou; }
		}
		public string FinishedDeveloperName 
		{ 
			get { return ReDrawStrings.FinishedDeveloperName; }
		}
		public string FinishedHomeButton 
		{ 
			get { return ReDrawStrings.FinishedHomeButton; }
		}
		public string FinishedLastLevel 
		{ 
			get { return ReDrawStrings.FinishedLastLevel; }
		}
		/// <summary>
		/// FinishedLastLevel and this variant are exposed side by side. This class does not choose
		/// between them, so whichever view binds to one of them decides which text shows.
		/// </summary>
		public string FinishedLastLevelTrial 
		{ 
			get { return ReDrawStrings.FinishedLastLevelTrial; }
		}
		public string FinishedMarketplaceReview 
		{ 
			get { return ReDrawStrings.FinishedMarketplaceReview; }
		}
		public string FinishedSendFeedback 
		{ 
			get { return ReDrawStrings.FinishedSendFeedback; }
		}
		public string FinishedThankYou 
		{ 
			get { return ReDrawStrings.FinishedThankYou; }
		}
		public string FinishedWatchFutureUpdates 
		{ 
			get { return ReDrawStrings.FinishedWatchFutureUpdates; }
		}
		public string HelpHappyDrawing 
		{ 
			get { return ReDrawStrings.HelpHappyDrawing; }
		}
		public string HelpPlayButton 
		{ 
			get { return ReDrawStrings.HelpPlayButton; }
		}
		/// <summary>
		/// Numbered strings such as HelpText1 to HelpText3 and HelpTip1 to HelpTip3 are separate
		/// properties, not an indexed list. A binding names each one by its full path, so adding a
		/// fourth means adding a member to ReDrawStrings and a matching property here.
		/// </summary>
		public string HelpText1 
		{ 
			get { return ReDrawStrings.HelpText1; }
		}
		public string HelpText2 
		{ 
			get { return ReDrawStrings.HelpText2; }
		}
		public string HelpText3 
		{ 
			get { return ReDrawStrings.HelpText3; }
		}
		public string HelpTip1 
		{ 
			get { return ReDrawStrings.HelpTip1; }
		}
		public string HelpTip2 
		{ 
			get { return ReDrawStrings.HelpTip2; }
		}
		public string HelpTip3 
		{ 
			get { return ReDrawStrings.HelpTip3; }
		}
		public string HelpTitle 
		{ 
			get { return ReDrawStrings.HelpTitle; }
		}
		public string HelpTutorialButton 
		{ 
			get { return ReDrawStrings.HelpTutorialButton; }
		}
		public string HelpWelcome 
		{ 
			get { return ReDrawStrings.HelpWelcome; }
		}
		public string HomePlayTextContinue 
		{ 
			get { return ReDrawStrings.HomePlayTextContinue; }
		}
		public string HomePlayTextStart 
		{ 
			get { return ReDrawStrings.HomePlayTextStart; }
		}
		public string LevelViewBest 
		{ 
			get { return ReDrawStrings.LevelViewBest; }
		}
		public string LevelViewHome 
		{ 
			get { return ReDrawStrings.LevelViewHome; }
		}
		public string LevelViewNewHighScore 
		{ 
			get { return ReDrawStrings.LevelViewNewHighScore; }
		}
		public string LevelViewNext 
		{ 
			get { return ReDrawStrings.LevelViewNext; }
		}
		public string LevelViewOverlayMatch 
		{ 
			get { return ReDrawStrings.LevelViewOverlayMatch; }
		}
		public string LevelViewPlay 
		{ 
			get { return ReDrawStrings.LevelViewPlay; }
		}
		public string LevelViewRestart 
		{ 
			get { return ReDrawStrings.LevelViewRestart; }
		}
		public string LevelViewSave 
		{ 
			get { return ReDrawStrings.LevelViewSave; }
		}
		public string LevelViewTapAndDraw 
		{ 
			get { return ReDrawStrings.LevelViewTapAndDraw; }
		}
		public string LevelViewTapAnyWhereToReturn 
		{ 
			get { return ReDrawStrings.LevelViewTapAnyWhereToReturn; }
		}
		public string LevelViewViewResult 
		{ 
			get { return ReDrawStrings.LevelViewViewResult; }
		}
		/// <summary>
		/// Header strings get one property per section name. PanoHeaderLearn and PanoHeaderPlay sit
		/// further down the list but share this prefix and are read the same way.
		/// </summary>
		public string PanoHeaderAbout 
		{ 
			get { return ReDrawStrings.PanoHeaderAbout; }
		}
		public string PanoHeaderHome 
		{ 
			get { return ReDrawStrings.PanoHeaderHome; }
		}
		public string PanoHeaderLevels 
		{ 
			get { return ReDrawStrings.PanoHeaderLevels; }
		}
		public string PanoHeaderOverall 
		{ 
			get { return ReDrawStrings.PanoHeaderOverall; }
		}
		public string SettingsSelectStrokeColor 
		{ 
			get { return ReDrawStrings.SettingsSelectStrokeColor; }
		}
		public string SettingsTitle 
		{ 
			get { return ReDrawStrings.SettingsTitle; }
		}
		/// <summary>
		/// The order of the properties has no effect, because bindings find them by name. The list
		/// is not sorted, and a new property can go anywhere in the class body.
		/// </summary>
		public string ImageSavedToSavedPicturesAlbum 
		{ 
			get { return ReDrawStrings.ImageSavedToSavedPicturesAlbum; }
		}
		/// <summary>
		/// The _Level_ properties keep their ReDrawStrings names as they stand, including the
		/// leading underscore, lowercase words and inner underscores. A binding path must spell all
		/// of these exactly, since no mapping between spellings happens in this class.
		/// </summary>
		public string _Level_apple 
		{ 
			get { return ReDrawStrings._Level_apple; }
		}
		public string _Level_balloon 
		{ 
			get { return ReDrawStrings._Level_balloon; }
		}
		public string _Level_banana 
		{ 
			get { return ReDrawStrings._Level_banana; }
		}
		public string _Level_bell 
		{ 
			get { return ReDrawStrings._Level_bell; }
		}
		public string _Level_book 
		{ 
			get { return ReDrawStrings._Level_book; }
		}
		public string _Level_butterfly 
		{ 
			get { return ReDrawStrings._Level_butterfly; }
		}
		public string _Level_cap 
		{ 
			get { return ReDrawStrings._Level_cap; }
		}
		public string _Level_carrot 
		{ 
			get { return ReDrawStrings._Level_carrot; }
		}
		public string _Level_cherries 
		{ 
			get { return ReDrawStrings._Level_cherries; }
		}
		public string _Level_circle 
		{ 
			get { return ReDrawStrings._Level_circle; }
		}
		public string _Level_clubs 
		{ 
			get { return ReDrawStrings._Level_clubs; }
		}
		public string _Level_comet 
		{ 
			get { return ReDrawStrings._Level_comet; }
		}
		public string _Level_corner 
		{ 
			get { return ReDrawStrings._Level_corner; }
		}
		public string _Level_cross 
		{ 
			get { return ReDrawStrings._Level_cross; }
		}
		public string _Level_diamonds 
		{ 
			get { return ReDrawStrings._Level_diamonds; }
		}
		public string _Level_dog 
		{ 
			get { return ReDrawStrings._Level_dog; }
		}
		public string _Level_flower 
		{ 
			get { return ReDrawStrings._Level_flower; }
		}
		public string _Level_glass 
		{ 
			get { return ReDrawStrings._Level_glass; }
		}
		public string _Level_glove 
		{ 
			get { return ReDrawStrings._Level_glove; }
		}
		public string _Level_grapes 
		{ 
			get { return ReDrawStrings._Level_grapes; }
		}
		public string _Level_hearts 
		{ 
			get { return ReDrawStrings._Level_hearts; }
		}
		public string _Level_house 
		{ 
			get { return ReDrawStrings._Level_house; }
		}
		public string _Level_ice_cream 
		{ 
			get { return ReDrawStrings._Level_ice_cream; }
		}
		public string _Level_igloo 
		{ 
			get { return ReDrawStrings._Level_igloo; }
		}
		public string _Level_lamp 
		{ 
			get { return ReDrawStrings._Level_lamp; }
		}
		public string _Level_leaf 
		{ 
			get { return ReDrawStrings._Level_leaf; }
		}
		public string _Level_lolcat 
		{ 
			get { return ReDrawStrings._Level_lolcat; }
		}
		public string _Level_moon 
		{ 
			get { return ReDrawStrings._Level_moon; }
		}
		public string _Level_mushroom 
		{ 
			get { return ReDrawStrings._Level_mushroom; }
		}
		public string _Level_neklace 
		{ 
			get { return ReDrawStrings._Level_neklace; }
		}
		public string _Level_orange 
		{ 
			get { return ReDrawStrings._Level_orange; }
		}
		public string _Level_pear 
		{ 
			get { return ReDrawStrings._Level_pear; }
		}
		public string _Level_rabbit 
		{ 
			get { return ReDrawStrings._Level_rabbit; }
		}
		public string _Level_ring 
		{ 
			get { return ReDrawStrings._Level_ring; }
		}
		public string _Level_rocket 
		{ 
			get { return ReDrawStrings._Level_rocket; }
		}
		public string _Level_saturn 
		{ 
			get { return ReDrawStrings._Level_saturn; }
		}
		public string _Level_scarf 
		{ 
			get { return ReDrawStrings._Level_scarf; }
		}
		public string _Level_skewed 
		{ 
			get { return ReDrawStrings._Level_skewed; }
		}
		public string _Level_spades 
		{ 
			get { return ReDrawStrings._Level_spades; }
		}
		public string _Level_strawberry 
		{ 
			get { return ReDrawStrings._Level_strawberry; }
		}
		public string _Level_sun 
		{ 
			get { return ReDrawStrings._Level_sun; }
		}
		public string _Level_tent 
		{ 
			get { return ReDrawStrings._Level_tent; }
		}
		public string _Level_three_o_clock 
		{ 
			get { return ReDrawStrings._Level_three_o_clock; }
		}
		public string _Level_tulip 
		{ 
			get { return ReDrawStrings._Level_tulip; }
		}
		public string _Level_ursamajor 
		{ 
			get { return ReDrawStrings._Level_ursamajor; }
		}
		public string _Level_vertical 
		{ 
			get { return ReDrawStrings._Level_vertical; }
		}
		public string _Level_watering_can 
		{ 
			get { return ReDrawStrings._Level_watering_can; }
		}
		public string _Level_wavy 
		{ 
			get { return ReDrawStrings._Level_wavy; }
		}
		public string _Level_whistle 
		{ 
			get { return ReDrawStrings._Level_whistle; }
		}
		public string _Level_zigzag 
		{ 
			get { return ReDrawStrings._Level_zigzag; }
		}
		public string TiltAlertMessage 
		{ 
			get { return ReDrawStrings.TiltAlertMessage; }
		}
		public string TiltDescription1 
		{ 
			get { return ReDrawStrings.TiltDescription1; }
		}
		public string TiltDescription2 
		{ 
			get { return ReDrawStrings.TiltDescription2; }
		}
		public string TiltOverDrawnText 
		{ 
			get { return ReDrawStrings.TiltOverDrawnText; }
		}
		public string SettingsDrawingLimitDescription 
		{ 
			get { return ReDrawStrings.SettingsDrawingLimitDescription; }
		}
		public string SettingsDrawingLimitHeader 
		{ 
			get { return ReDrawStrings.SettingsDrawingLimitHeader; }
		}
		public string TiltDescription3 
		{ 
			get { return ReDrawStrings.TiltDescription3; }
		}
		/// <summary>
		/// ToggleOff and ToggleOn are plain text. This class holds no toggle state and does not
		/// pick between the two.
		/// </summary>
		public string ToggleOff 
		{ 
			get { return ReDrawStrings.ToggleOff; }
		}
		public string ToggleOn 
		{ 
			get { return ReDrawStrings.ToggleOn; }
		}
		public string FinishedCongratulations 
		{ 
			get { return ReDrawStrings.FinishedCongratulations; }
		}
		public string PanoHeaderLearn 
		{ 
			get { return ReDrawStrings.PanoHeaderLearn; }
		}
		public string PanoHeaderPlay 
		{ 
			get { return ReDrawStrings.PanoHeaderPlay; }
		}
		/// <summary>
		/// The letter levels run from A to Z, 26 properties with one per letter. Each is a direct
		/// read like every other property here.
		/// </summary>
		public string _Level_letter_A 
		{ 
			get { return ReDrawStrings._Level_letter_A; }
		}
		public string _Level_letter_B 
		{ 
			get { return ReDrawStrings._Level_letter_B; }
		}
		public string _Level_letter_C 
		{ 
			get { return ReDrawStrings._Level_letter_C; }
		}
		public string _Level_letter_D 
		{ 
			get { return ReDrawStrings._Level_letter_D; }
		}
		public string _Level_letter_E 
		{ 
			get { return ReDrawStrings._Level_letter_E; }
		}
		public string _Level_letter_F 
		{ 
			get { return ReDrawStrings._Level_letter_F; }
		}
		public string _Level_letter_G 
		{ 
			get { return ReDrawStrings._Level_letter_G; }
		}
		public string _Level_letter_H 
		{ 
			get { return ReDrawStrings._Level_letter_H; }
		}
		public string _Level_letter_I 
		{ 
			get { return ReDrawStrings._Level_letter_I; }
		}
		public string _Level_letter_J 
		{ 
			get { return ReDrawStrings._Level_letter_J; }
		}
		public string _Level_letter_K 
		{ 
			get { return ReDrawStrings._Level_letter_K; }
		}
		public string _Level_letter_L 
		{ 
			get { return ReDrawStrings._Level_letter_L; }
		}
		public string _Level_letter_M 
		{ 
			get { return ReDrawStrings._Level_letter_M; }
		}
		public string _Level_letter_N 
		{ 
			get { return ReDrawStrings._Level_letter_N; }
		}
		public string _Level_letter_O 
		{ 
			get { return ReDrawStrings._Level_letter_O; }
		}
		public string _Level_letter_P 
		{ 
			get { return ReDrawStrings._Level_letter_P; }
		}
		public string _Level_letter_Q 
		{ 
			get { return ReDrawStrings._Level_letter_Q; }
		}
		public string _Level_letter_R 
		{ 
			get { return ReDrawStrings._Level_letter_R; }
		}
		public string _Level_letter_S 
		{ 
			get { return ReDrawStrings._Level_letter_S; }
		}
		public string _Level_letter_T 
		{ 
			get { return ReDrawStrings._Level_letter_T; }
		}
		public string _Level_letter_U 
		{ 
			get { return ReDrawStrings._Level_letter_U; }
		}
		public string _Level_letter_V 
		{ 
			get { return ReDrawStrings._Level_letter_V; }
		}
		public string _Level_letter_W 
		{ 
			get { return ReDrawStrings._Level_letter_W; }
		}
		public string _Level_letter_X 
		{ 
			get { return ReDrawStrings._Level_letter_X; }
		}
		public string _Level_letter_Y 
		{ 
			get { return ReDrawStrings._Level_letter_Y; }
		}
		public string _Level_letter_Z 
		{ 
			get { return ReDrawStrings._Level_letter_Z; }
		}
		public string AboutDevelopersBlog 
		{ 
			get { return ReDrawStrings.AboutDevelopersBlog; }
		}
		public string AboutFeedback 
		{ 
			get { return ReDrawStrings.AboutFeedback; }
		}
		public string AboutMoreAppsByMe 
		{ 
			get { return ReDrawStrings.AboutMoreAppsByMe; }
		}
		public string AboutBuyFull 
		{ 
			get { return ReDrawStrings.AboutBuyFull; }
		}
		public string AboutFull 
		{ 
			get { return ReDrawStrings.AboutFull; }
		}
		public string AboutThankYouForSupporting 
		{ 
			get { return ReDrawStrings.AboutThankYouForSupporting; }
		}
		public string AboutTrial 
		{ 
			get { return ReDrawStrings.AboutTrial; }
		}
		/// <summary>
		/// Group names are exposed the same way as level names. Nothing in this class links a level
		/// property to a group property, so any grouping of levels is decided elsewhere.
		/// </summary>
		public string GroupNameAceOfSpades 
		{ 
			get { return ReDrawStrings.GroupNameAceOfSpades; }
		}
		public string GroupNameAnimals 
		{ 
			get { return ReDrawStrings.GroupNameAnimals; }
		}
		public string GroupNameFruitsVegetables 
		{ 
			get { return ReDrawStrings.GroupNameFruitsVegetables; }
		}
		public string GroupNameLetters 
		{ 
			get { return ReDrawStrings.GroupNameLetters; }
		}
		public string GroupNameSpace 
		{ 
			get { return ReDrawStrings.GroupNameSpace; }
		}
		public string GroupNameTheBeginning 
		{ 
			get { return ReDrawStrings.GroupNameTheBeginning; }
		}
		public string GroupNameThingsAroundYou 
		{ 
			get { return ReDrawStrings.GroupNameThingsAroundYou; }
		}
		public string GroupNameThreeOClock 
		{ 
			get { return ReDrawStrings.GroupNameThreeOClock; }
		}
		public string GroupNameWhereWeLive 
		{ 
			get { return ReDrawStrings.GroupNameWhereWeLive; }
		}
		/// <summary>
		/// LevelPackComingSoon and the other pack names are text only. Whether a pack is available
		/// or owned is not decided here.
		/// </summary>
		public string LevelPackComingSoon 
		{ 
			get { return ReDrawStrings.LevelPackComingSoon; }
		}
		public string LevelPackLetters 
		{ 
			get { return ReDrawStrings.LevelPackLetters; }
		}
		public string LevelPackOriginal 
		{ 
			get { return ReDrawStrings.LevelPackOriginal; }
		}
		public string LevelPacks 
		{ 
			get { return ReDrawStrings.LevelPacks; }
		}
		public string GroupNameNumbers 
		{ 
			get { return ReDrawStrings.GroupNameNumbers; }
		}
		public string GroupNameEatDrink 
		{ 
			get { return ReDrawStrings.GroupNameEatDrink; }
		}
		public string GroupNameMonuments 
		{ 
			get { return ReDrawStrings.GroupNameMonuments; }
		}
		public string GroupNameTransport 
		{ 
			get { return ReDrawStrings.GroupNameTransport; }
		}
		/// <summary>
		/// Level name keys are the level data's titles with '-' turned to '_' after the _Level_
		/// prefix, so the title "number-zero" reads _Level_number_zero.
		/// </summary>
		public string _Level_number_zero 
		{ 
			get { return ReDrawStrings._Level_number_zero; }
		}
		/// <summary>
		/// The number levels follow the key form described above, from _Level_number_zero through
		/// _Level_number_nine, ten properties in all. Adding another means adding a ReDrawStrings
		/// member and a property in the same form.
		/// </summary>
		public string _Level_number_one 
		{ 
			get { return ReDrawStrings._Level_number_one; }
		}
		public string _Level_number_two 
		{ 
			get { return ReDrawStrings._Level_number_two; }
		}
		public string _Level_number_three 
		{ 
			get { return ReDrawStrings._Level_number_three; }
		}
		public string _Level_number_four 
		{ 
			get { return ReDrawStrings._Level_number_four; }
		}
		public string _Level_number_five 
		{ 
			get { return ReDrawStrings._Level_number_five; }
		}
		public string _Level_number_six 
		{ 
			get { return ReDrawStrings._Level_number_six; }
		}
		public string _Level_number_seven 
		{ 
			get { return ReDrawStrings._Level_number_seven; }
		}
		public string _Level_number_eight 
		{ 
			get { return ReDrawStrings._Level_number_eight; }
		}
		public string _Level_number_nine 
		{ 
			get { return ReDrawStrings._Level_number_nine; }
		}
		public string LevelPackLearn 
		{ 
			get { return ReDrawStrings.LevelPackLearn; }
		}
		public string LevelPack2 
		{ 
			get { return ReDrawStrings.LevelPack2; }
		}
		public string _Level_airplane 
		{ 
			get { return ReDrawStrings._Level_airplane; }
		}
		public string _Level_air_balloon 
		{ 
			get { return ReDrawStrings._Level_air_balloon; }
		}
		public string _Level_bicycle 
		{ 
			get { return ReDrawStrings._Level_bicycle; }
		}
		public string _Level_boat 
		{ 
			get { return ReDrawStrings._Level_boat; }
		}
		public string _Level_bread 
		{ 
			get { return ReDrawStrings._Level_bread; }
		}
		public string _Level_bus 
		{ 
			get { return ReDrawStrings._Level_bus; }
		}
		public string _Level_car 
		{ 
			get { return ReDrawStrings._Level_car; }
		}
		public string _Level_cheese 
		{ 
			get { return ReDrawStrings._Level_cheese; }
		}
		public string _Level_chicken 
		{ 
			get { return ReDrawStrings._Level_chicken; }
		}
		public string _Level_christ_the_redeemer 
		{ 
			get { return ReDrawStrings._Level_christ_the_redeemer; }
		}
		public string _Level_cocktail 
		{ 
			get { return ReDrawStrings._Level_cocktail; }
		}
		public string _Level_cup 
		{ 
			get { return ReDrawStrings._Level_cup; }
		}
		public string _Level_eiffel_tower 
		{ 
			get { return ReDrawStrings._Level_eiffel_tower; }
		}
		public string _Level_fish 
		{ 
			get { return ReDrawStrings._Level_fish; }
		}
		public string _Level_helicopter 
		{ 
			get { return ReDrawStrings._Level_helicopter; }
		}
		public string _Level_liberty_statue 
		{ 
			get { return ReDrawStrings._Level_liberty_statue; }
		}
		public string _Level_pisa_tower 
		{ 
			get { return ReDrawStrings._Level_pisa_tower; }
		}
		public string _Level_plum 
		{ 
			get { return ReDrawStrings._Level_plum; }
		}
		public string _Level_pyramids 
		{ 
			get { return ReDrawStrings._Level_pyramids; }
		}
		public string _Level_sausage 
		{ 
			get { return ReDrawStrings._Level_sausage; }
		}
		public string _Level_taj_mahal 
		{ 
			get { return ReDrawStrings._Level_taj_mahal; }
		}
		public string _Level_teapot 
		{ 
			get { return ReDrawStrings._Level_teapot; }
		}
		public string _Level_torii_gate 
		{ 
			get { return ReDrawStrings._Level_torii_gate; }
		}
		public string _Level_tower_bridge 
		{ 
			get { return ReDrawStrings._Level_tower_bridge; }
		}
		public string _Level_train 
		{ 
			get { return ReDrawStrings._Level_train; }
		}
		public string _Level_walking 
		{ 
			get { return ReDrawStrings._Level_walking; }
		}
		public string _Level_washington_monument 
		{ 
			get { return ReDrawStrings._Level_washington_monument; }
		}
		/// <summary>
		/// Purchase titles, descriptions and prices are read like every other string here. Nothing
		/// in this class computes, parses or formats these values; it returns the ReDrawStrings
		/// text unchanged.
		/// </summary>
		public string PurchaseTitle 
		{ 
			get { return ReDrawStrings.PurchaseTitle; }
		}
		public string PurchaseLevelPack2Desc 
		{ 
			get { return ReDrawStrings.PurchaseLevelPack2Desc; }
		}
		public string PurchaseLevelPack2Price 
		{ 
			get { return ReDrawStrings.PurchaseLevelPack2Price; }
		}
		public string PurchaseLevelPack2Title 
		{ 
			get { return ReDrawStrings.PurchaseLevelPack2Title; }
		}
		public string PurchaseLevelPackLearnDesc 
		{ 
			get { return ReDrawStrings.PurchaseLevelPackLearnDesc; }
		}
		public string PurchaseLevelPackLearnPrice 
		{ 
			get { return ReDrawStrings.PurchaseLevelPackLearnPrice; }
		}
		public string PurchaseLevelPackLearnTitle 
		{ 
			get { return ReDrawStrings.PurchaseLevelPackLearnTitle; }
		}
		public string PurchaseUnlimitedInkDesc 
		{ 
			get { return ReDrawStrings.PurchaseUnlimitedInkDesc; }
		}
		public string PurchaseUnlimitedInkPrice 
		{ 
			get { return ReDrawStrings.PurchaseUnlimitedInkPrice; }
		}
		public string PurchaseUnlimitedInkTitle 
		{ 
			get { return ReDrawStrings.PurchaseUnlimitedInkTitle; }
		}
		public string SettingsDrawingLimitPaidDesc 
		{ 
			get { return ReDrawStrings.SettingsDrawingLimitPaidDesc; }
		}
		public string AboutPurchaseProducts 
		{ 
			get { return ReDrawStrings.AboutPurchaseProducts; }
		}
		public string SomethingHasHappened 
		{ 
			get { return ReDrawStrings.SomethingHasHappened; }
		}
		public string GroupNameStuff 
		{ 
			get { return ReDrawStrings.GroupNameStuff; }
		}
		public string PurchaseRemoveAdsTipCaption 
		{ 
			get { return ReDrawStrings.PurchaseRemoveAdsTipCaption; }
		}
		public string PurchaseRemoveAdsTipText 
		{ 
			get { return ReDrawStrings.PurchaseRemoveAdsTipText; }
		}
		public string CreditsChineseTranslator 
		{ 
			get { return ReDrawStrings.CreditsChineseTranslator; }
		}
		/// <summary>
		/// The text for choosing a language is itself read through ReDrawStrings. After SetLocale
		/// raises its event, this label is re-read along with every other property, so it switches
		/// too whenever the ReDrawStrings value changes with the locale.
		/// </summary>
		public string SettingsSelectLanguage 
		{ 
			get { return ReDrawStrings.SettingsSelectLanguage; }
		}
		public string LevelPackExtreme 
		{ 
			get { return ReDrawStrings.LevelPackExtreme; }
		}
		public string GroupNameExtreme1 
		{ 
			get { return ReDrawStrings.GroupNameExtreme1; }
		}
		public string GroupNameExtreme2 
		{ 
			get { return ReDrawStrings.GroupNameExtreme2; }
		}
		public string GroupNameExtreme3 
		{ 
			get { return ReDrawStrings.GroupNameExtreme3; }
		}
		public string GroupNameExtreme4 
		{ 
			get { return ReDrawStrings.GroupNameExtreme4; }
		}
		public string GroupNameExtreme5 
		{ 
			get { return ReDrawStrings.GroupNameExtreme5; }
		}
		public string GroupNameExtreme6 
		{ 
			get { return ReDrawStrings.GroupNameExtreme6; }
		}
		public string PurchaseLevelPackExtremeDesc 
		{ 
			get { return ReDrawStrings.PurchaseLevelPackExtremeDesc; }
		}
		public string PurchaseLevelPackExtremePrice 
		{ 
			get { return ReDrawStrings.PurchaseLevelPackExtremePrice; }
		}
		public string PurchaseLevelPackExtremeTitle 
		{ 
			get { return ReDrawStrings.PurchaseLevelPackExtremeTitle; }
		}
		/// <summary>
		/// These names carry the numbers 14 to 18, each with suffixes 1 to 6, which makes 30
		/// properties in all. They are spelled out one by one instead of built from the numbers, so
		/// extending the series means adding members to ReDrawStrings and properties here in
		/// matching form.
		/// </summary>
		public string _Level_extreme_14_1 
		{ 
			get { return ReDrawStrings._Level_extreme_14_1; }
		}
		public string _Level_extreme_14_2 
		{ 
			get { return ReDrawStrings._Level_extreme_14_2; }
		}
		public string _Level_extreme_14_3 
		{ 
			get { return ReDrawStrings._Level_extreme_14_3; }
		}
		public string _Level_extreme_14_4 
		{ 
			get { return ReDrawStrings._Level_extreme_14_4; }
		}
		public string _Level_extreme_14_5 
		{ 
			get { return ReDrawStrings._Level_extreme_14_5; }
		}
		public string _Level_extreme_14_6 
		{ 
			get { return ReDrawStrings._Level_extreme_14_6; }
		}
		public string _Level_extreme_15_1 
		{ 
			get { return ReDrawStrings._Level_extreme_15_1; }
		}
		public string _Level_extreme_15_2 
		{ 
			get { return ReDrawStrings._Level_extreme_15_2; }
		}
		public string _Level_extreme_15_3 
		{ 
			get { return ReDrawStrings._Level_extreme_15_3; }
		}
		public string _Level_extreme_15_4 
		{ 
			get { return ReDrawStrings._Level_extreme_15_4; }
		}
		public string _Level_extreme_15_5 
		{ 
			get { return ReDrawStrings._Level_extreme_15_5; }
		}
		public string _Level_extreme_15_6 
		{ 
			get { return ReDrawStrings._Level_extreme_15_6; }
		}
		public string _Level_extreme_16_1 
		{ 
			get { return ReDrawStrings._Level_extreme_16_1; }
		}
		public string _Level_extreme_16_2 
		{ 
			get { return ReDrawStrings._Level_extreme_16_2; }
		}
		public string _Level_extreme_16_3 
		{ 
			get { return ReDrawStrings._Level_extreme_16_3; }
		}
		public string _Level_extreme_16_4 
		{ 
			get { return ReDrawStrings._Level_extreme_16_4; }
		}
		public string _Level_extreme_16_5 
		{ 
			get { return ReDrawStrings._Level_extreme_16_5; }
		}
		public string _Level_extreme_16_6 
		{ 
			get { return ReDrawStrings._Level_extreme_16_6; }
		}
		public string _Level_extreme_17_1 
		{ 
			get { return ReDrawStrings._Level_extreme_17_1; }
		}
		public string _Level_extreme_17_2 
		{ 
			get { return ReDrawStrings._Level_extreme_17_2; }
		}
		public string _Level_extreme_17_3 
		{ 
			get { return ReDrawStrings._Level_extreme_17_3; }
		}
		public string _Level_extreme_17_4 
		{ 
			get { return ReDrawStrings._Level_extreme_17_4; }
		}
		public string _Level_extreme_17_5 
		{ 
			get { return ReDrawStrings._Level_extreme_17_5; }
		}
		public string _Level_extreme_17_6 
		{ 
			get { return ReDrawStrings._Level_extreme_17_6; }
		}
		public string _Level_extreme_18_1 
		{ 
			get { return ReDrawStrings._Level_extreme_18_1; }
		}
		public string _Level_extreme_18_2 
		{ 
			get { return ReDrawStrings._Level_extreme_18_2; }
		}
		public string _Level_extreme_18_3 
		{ 
			get { return ReDrawStrings._Level_extreme_18_3; }
		}
		public string _Level_extreme_18_4 
		{ 
			get { return ReDrawStrings._Level_extreme_18_4; }
		}
		public string _Level_extreme_18_5 
		{ 
			get { return ReDrawStrings._Level_extreme_18_5; }
		}
		public string _Level_extreme_18_6 
		{ 
			get { return ReDrawStrings._Level_extreme_18_6; }
		}
		/// <summary>
		/// SettingsSound, SettingsMusic and SettingsEffects are separate text properties. This
		/// class keeps none of the settings they name.
		/// </summary>
		public string SettingsSound 
		{ 
			get { return ReDrawStrings.SettingsSound; }
		}
		public string AppOfTheDayMyAppFree 
		{ 
			get { return ReDrawStrings.AppOfTheDayMyAppFree; }
		}
		public string GetItForFree 
		{ 
			get { return ReDrawStrings.GetItForFree; }
		}
		public string NoThanks 
		{ 
			get { return ReDrawStrings.NoThanks; }
		}
		public string CreditsSpanishTranslator 
		{ 
			get { return ReDrawStrings.CreditsSpanishTranslator; }
		}
		public string CreditsRussianTranslator 
		{ 
			get { return ReDrawStrings.CreditsRussianTranslator; }
		}
		public string SettingsMusic 
		{ 
			get { return ReDrawStrings.SettingsMusic; }
		}
		public string SettingsEffects 
		{ 
			get { return ReDrawStrings.SettingsEffects; }
		}
		public string FinishedPack 
		{ 
			get { return ReDrawStrings.FinishedPack; }
		}
		public string Yes 
		{ 
			get { return ReDrawStrings.Yes; }
		}
		public string AboutLikePage 
		{ 
			get { return ReDrawStrings.AboutLikePage; }
		}
		public string RateNow 
		{ 
			get { return ReDrawStrings.RateNow; }
		}
		public string AlreadyGotIt 
		{ 
			get { return ReDrawStrings.AlreadyGotIt; }
		}
		/// <summary>
		/// MaxScore, GamesPlayed and Score return text only; no score or count values are held or
		/// formatted in this class.
		/// </summary>
		public string MaxScore 
		{ 
			get { return ReDrawStrings.MaxScore; }
		}
		public string GamesPlayed 
		{ 
			get { return ReDrawStrings.GamesPlayed; }
		}
		public string Score 
		{ 
			get { return ReDrawStrings.Score; }
		}
		public string Statistics 
		{ 
			get { return ReDrawStrings.Statistics; }
		}
		/// <summary>
		/// Credits1 to Credits11 are eleven separate properties. As with the help texts, a view
		/// binds each one by name, because the class offers no way to enumerate them.
		/// </summary>
		public string Credits1 
		{ 
			get { return ReDrawStrings.Credits1; }
		}
		public string Credits2 
		{ 
			get { return ReDrawStrings.Credits2; }
		}
		public string Credits3 
		{ 
			get { return ReDrawStrings.Credits3; }
		}
		public string Credits4 
		{ 
			get { return ReDrawStrings.Credits4; }
		}
		public string Credits5 
		{ 
			get { return ReDrawStrings.Credits5; }
		}
		public string Credits6 
		{ 
			get { return ReDrawStrings.Credits6; }
		}
		public string Credits7 
		{ 
			get { return ReDrawStrings.Credits7; }
		}
		public string Credits8 
		{ 
			get { return ReDrawStrings.Credits8; }
		}
		public string Credits9 
		{ 
			get { return ReDrawStrings.Credits9; }
		}
		public string Credits10 
		{ 
			get { return ReDrawStrings.Credits10; }
		}
		public string Credits11 
		{ 
			get { return ReDrawStrings.Credits11; }
		}
		public string CreditsXamarin 
		{ 
			get { return ReDrawStrings.CreditsXamarin; }
		}
		



		/// <summary>
		/// Raised only by TriggerUpdateBindings; the getters never raise it. If what ReDrawStrings
		/// returns changes by any route other than SetLocale or TriggerUpdateBindings, bound text
		/// stays stale until one of those two runs.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Public, so code that changes what ReDrawStrings returns by some route other than
		/// SetLocale can still make bound views re-read. It changes no state; it only announces
		/// that everything may have changed.
		/// </summary>
		public void TriggerUpdateBindings()
		{
			// The null-conditional call skips raising the event when nothing is subscribed. Under
			// the INotifyPropertyChanged convention, an empty property name means all properties
			// changed. One event therefore covers every property in the class, instead of one
			// event per property, while passing a single name would refresh only bindings to that
			// one property.
			this.PropertyChanged?.Invoke (this, new PropertyChangedEventArgs (string.Empty));
		}

		/// <summary>
		/// Overrides the StringsBase method, so each locale change made through this instance also
		/// refreshes its bindings. The locale argument is passed to the base unchanged and is not
		/// checked here, so a null or unknown value reaches the base as is.
		/// </summary>
		public override void SetLocale(String locale) {
			// This must run before the notification. Listeners re-read the getters as soon as the
			// event fires, and if the base had not yet applied the locale, they would read the old
			// text and not be told again.
			base.SetLocale(locale);
			// If base.SetLocale throws, this line is not reached and no change event goes out, so
			// bound text keeps showing whatever it last read.
			this.TriggerUpdateBindings ();
		}

	}
}
