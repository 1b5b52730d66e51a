// Resource ids of the app, kept by hand as Xamarin.Android kept them: one per resource file or android:id.

namespace ReDraw.Droid
{
    public partial class Resource
    {
        public partial class Color
        {
            public const int light_blue = 0x7f060000;
            public const int white = 0x7f060001;
            public const int Secondary = 0x7f060002;
            public const int Primary = 0x7f060003;
            public const int transparent_black = 0x7f060004;
        }

        public partial class Drawable
        {
            public const int background = 0x7f070000;
            public const int hand = 0x7f070001;
            public const int ic_calculate = 0x7f070002;
            public const int ic_lock = 0x7f070003;
            public const int ic_next = 0x7f070004;
            public const int ic_redo = 0x7f070005;
            public const int ic_reset = 0x7f070006;
            public const int ic_stat_notification = 0x7f070007;
            public const int ic_undo = 0x7f070008;
            public const int inappproduct_packextreme_300x300 = 0x7f070009;
            public const int inappproduct_packlearn_300x300 = 0x7f07000a;
            public const int inappproduct_packlevel2_300x300 = 0x7f07000b;
            public const int inappproduct_unlimitedink_300x300 = 0x7f07000c;
        }

        public partial class Id
        {
            public const int AboutButton = 0x7f080000;
            public const int AboutTitle = 0x7f080001;
            public const int AppBar = 0x7f080002;
            public const int Background = 0x7f080003;
            public const int BackToResultButton = 0x7f080004;
            public const int BestLabel = 0x7f080005;
            public const int CalculateControl = 0x7f080006;
            public const int CalculateImage = 0x7f080007;
            public const int CanvasDesign = 0x7f080008;
            public const int ComingSoonButton = 0x7f080009;
            public const int CopyRight = 0x7f08000a;
            public const int Counter = 0x7f08000b;
            public const int CreditsDescription = 0x7f08000c;
            public const int CreditsSpanishTranslator = 0x7f08000d;
            public const int CreditsText = 0x7f08000e;
            public const int CreditsThankYou = 0x7f08000f;
            public const int DeveloperName = 0x7f080010;
            public const int DrawingLimitHeader = 0x7f080011;
            public const int DrawingLimitPaid = 0x7f080012;
            public const int DrawingLimitSwitch = 0x7f080013;
            public const int dropdown = 0x7f080014;
            public const int dropdownColors = 0x7f080015;
            public const int EffectsSwitch = 0x7f080016;
            public const int ExtremePackButton = 0x7f080017;
            public const int FeedbackButton = 0x7f080018;
            public const int FingerPaintCanvasView = 0x7f080019;
            public const int FinishedLastLevel = 0x7f08001a;
            public const int FinishedPackText = 0x7f08001b;
            public const int FinishedUpdates = 0x7f08001c;
            public const int GroupTitle = 0x7f08001d;
            public const int HandImage = 0x7f08001e;
            public const int HelpButton = 0x7f08001f;
            public const int HelpHappyDrawing = 0x7f080020;
            public const int HelpText = 0x7f080021;
            public const int HelpText1 = 0x7f080022;
            public const int HelpText2 = 0x7f080023;
            public const int HelpText3 = 0x7f080024;
            public const int HelpTip1 = 0x7f080025;
            public const int HelpTip2 = 0x7f080026;
            public const int HelpTip3 = 0x7f080027;
            public const int HelpWelcome = 0x7f080028;
            public const int HighScore = 0x7f080029;
            public const int HighScoreLottie = 0x7f08002a;
            public const int item_colorbar_image = 0x7f08002b;
            public const int LanguageLabel = 0x7f08002c;
            public const int LearnPackButton = 0x7f08002d;
            public const int LevelLock = 0x7f08002e;
            public const int LevelName = 0x7f08002f;
            public const int levels_backgroundview = 0x7f080030;
            public const int levels_indicator = 0x7f080031;
            public const int levels_pager = 0x7f080032;
            public const int LevelScore = 0x7f080033;
            public const int LevelsGrid = 0x7f080034;
            public const int LevelThumbnail = 0x7f080035;
            public const int LevelTitle = 0x7f080036;
            public const int LikeButton = 0x7f080037;
            public const int MainScore = 0x7f080039;
            public const int MusicSwitch = 0x7f08003a;
            public const int NewHighScore = 0x7f08003b;
            public const int NextButton = 0x7f08003c;
            public const int NextButtonImage = 0x7f08003d;
            public const int OriginalPackButton = 0x7f08003e;
            public const int OtherAppsButton = 0x7f08003f;
            public const int OverallPercent = 0x7f080040;
            public const int OverallTitle = 0x7f080041;
            public const int Pager = 0x7f080042;
            public const int PlayButton = 0x7f080043;
            public const int ProductDescription = 0x7f080044;
            public const int ProductImage = 0x7f080045;
            public const int ProductName = 0x7f080046;
            public const int ProductPrice = 0x7f080047;
            public const int ProductsList = 0x7f080048;
            public const int PurchaseButton = 0x7f080049;
            public const int RateButton = 0x7f08004a;
            public const int RedoControl = 0x7f08004b;
            public const int ResetControl = 0x7f08004c;
            public const int RestartButton = 0x7f08004d;
            public const int ResultPanel = 0x7f08004e;
            public const int SecondPackButton = 0x7f08004f;
            public const int SettingsButton = 0x7f080050;
            public const int SoundHeader = 0x7f080051;
            public const int StrokeColorLabel = 0x7f080052;
            public const int Tabbar = 0x7f080053;
            public const int TapAndDraw = 0x7f080054;
            public const int TiltAlert = 0x7f080055;
            public const int TiltOverDrawn = 0x7f080056;
            public const int TiltRestartButton = 0x7f080057;
            public const int Title = 0x7f080058;
            public const int UndoControl = 0x7f080059;
            public const int ViewResultButton = 0x7f08005a;
        }

        public partial class Layout
        {
            public const int AboutPageView = 0x7f0b0000;
            public const int CreditsPageView = 0x7f0b0001;
            public const int CustomSpinnerDropdownItem = 0x7f0b0002;
            public const int CustomSpinnerItem = 0x7f0b0003;
            public const int FinishedPackViewModelTemplate = 0x7f0b0004;
            public const int GroupLevelListView = 0x7f0b0005;
            public const int item_color = 0x7f0b0006;
            public const int item_level = 0x7f0b0007;
            public const int item_product = 0x7f0b0008;
            public const int page_finished = 0x7f0b0009;
            public const int page_help = 0x7f0b000a;
            public const int page_levels = 0x7f0b000b;
            public const int page_main = 0x7f0b000c;
            public const int page_packs = 0x7f0b000d;
            public const int PlayingPage = 0x7f0b000e;
            public const int PurchasePage = 0x7f0b000f;
            public const int SettingsPage = 0x7f0b0010;
            public const int SettingsPageView = 0x7f0b0011;
        }

        public partial class Mipmap
        {
            public const int ic_launcher = 0x7f0d0000;
        }

        public partial class Raw
        {
            public const int action = 0x7f0f0000;
            public const int drawing = 0x7f0f0001;
            public const int fail = 0x7f0f0002;
            public const int highscore = 0x7f0f0003;
            public const int music = 0x7f0f0004;
            public const int success = 0x7f0f0005;
            public const int tilt = 0x7f0f0006;
        }

        public partial class Style
        {
            public const int AppTheme = 0x7f100000;
            public const int AlertDialogStyle = 0x7f100001;
        }
    }
}
