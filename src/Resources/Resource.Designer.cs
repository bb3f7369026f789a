#pragma warning disable 1591

namespace GARLAVIO
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues()
		{
		}
		
		public partial class Attribute
		{
			
			public const int adSize = 2130771968;
			
			public const int adUnitId = 2130771969;
			
			public const int cameraBearing = 2130771971;
			
			public const int cameraTargetLat = 2130771972;
			
			public const int cameraTargetLng = 2130771973;
			
			public const int cameraTilt = 2130771974;
			
			public const int cameraZoom = 2130771975;
			
			public const int mapType = 2130771970;
			
			public const int uiCompass = 2130771976;
			
			public const int uiRotateGestures = 2130771977;
			
			public const int uiScrollGestures = 2130771978;
			
			public const int uiTiltGestures = 2130771979;
			
			public const int uiZoomControls = 2130771980;
			
			public const int uiZoomGestures = 2130771981;
			
			public const int useViewLifecycle = 2130771982;
			
			public const int zOrderOnTop = 2130771983;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class Color
		{
			
			public const int common_action_bar_splitter = 2130968585;
			
			public const int common_signin_btn_dark_text_default = 2130968576;
			
			public const int common_signin_btn_dark_text_disabled = 2130968578;
			
			public const int common_signin_btn_dark_text_focused = 2130968579;
			
			public const int common_signin_btn_dark_text_pressed = 2130968577;
			
			public const int common_signin_btn_default_background = 2130968584;
			
			public const int common_signin_btn_light_text_default = 2130968580;
			
			public const int common_signin_btn_light_text_disabled = 2130968582;
			
			public const int common_signin_btn_light_text_focused = 2130968583;
			
			public const int common_signin_btn_light_text_pressed = 2130968581;
			
			public const int common_signin_btn_text_dark = 2130968586;
			
			public const int common_signin_btn_text_light = 2130968587;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public partial class Drawable
		{
			
			public const int background3 = 2130837504;
			
			public const int common_signin_btn_icon_dark = 2130837505;
			
			public const int common_signin_btn_icon_disabled_dark = 2130837506;
			
			public const int common_signin_btn_icon_disabled_focus_dark = 2130837507;
			
			public const int common_signin_btn_icon_disabled_focus_light = 2130837508;
			
			public const int common_signin_btn_icon_disabled_light = 2130837509;
			
			public const int common_signin_btn_icon_focus_dark = 2130837510;
			
			public const int common_signin_btn_icon_focus_light = 2130837511;
			
			public const int common_signin_btn_icon_light = 2130837512;
			
			public const int common_signin_btn_icon_normal_dark = 2130837513;
			
			public const int common_signin_btn_icon_normal_light = 2130837514;
			
			public const int common_signin_btn_icon_pressed_dark = 2130837515;
			
			public const int common_signin_btn_icon_pressed_light = 2130837516;
			
			public const int common_signin_btn_text_dark = 2130837517;
			
			public const int common_signin_btn_text_disabled_dark = 2130837518;
			
			public const int common_signin_btn_text_disabled_focus_dark = 2130837519;
			
			public const int common_signin_btn_text_disabled_focus_light = 2130837520;
			
			public const int common_signin_btn_text_disabled_light = 2130837521;
			
			public const int common_signin_btn_text_focus_dark = 2130837522;
			
			public const int common_signin_btn_text_focus_light = 2130837523;
			
			public const int common_signin_btn_text_light = 2130837524;
			
			public const int common_signin_btn_text_normal_dark = 2130837525;
			
			public const int common_signin_btn_text_normal_light = 2130837526;
			
			public const int common_signin_btn_text_pressed_dark = 2130837527;
			
			public const int common_signin_btn_text_pressed_light = 2130837528;
			
			public const int ic_plusone_medium_off_client = 2130837529;
			
			public const int ic_plusone_small_off_client = 2130837530;
			
			public const int ic_plusone_standard_off_client = 2130837531;
			
			public const int ic_plusone_tall_off_client = 2130837532;
			
			public const int Icon = 2130837533;
			
			public const int Icona = 2130837534;
			
			public const int laboratorio3 = 2130837535;
			
			public const int logocdi = 2130837536;
			
			public const int referto3 = 2130837537;
			
			public const int sede3 = 2130837538;
			
			public const int telefono3 = 2130837539;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			public const int Image = 2131034122;
			
			public const int MezzoRelativo = 2131034147;
			
			public const int MezzoRelativo0 = 2131034150;
			
			public const int MezzoRelativo1 = 2131034153;
			
			public const int MezzoRelativo2 = 2131034156;
			
			public const int MezzoRelativo3 = 2131034159;
			
			public const int MezzoRelativo4 = 2131034161;
			
			public const int MezzoRelativo5 = 2131034164;
			
			public const int MezzoRelativo6 = 2131034167;
			
			public const int MezzoRelativo7 = 2131034170;
			
			public const int MezzoRelativo8 = 2131034173;
			
			public const int ParteSopra = 2131034131;
			
			public const int ParteSotto = 2131034136;
			
			public const int RightPrivatiFondi = 2131034149;
			
			public const int Text = 2131034119;
			
			public const int Text1 = 2131034120;
			
			public const int Text2 = 2131034121;
			
			public const int TextView1 = 2131034140;
			
			public const int TextView2 = 2131034141;
			
			public const int TextView3 = 2131034142;
			
			public const int button1 = 2131034178;
			
			public const int btn_elimina = 2131034182;
			
			public const int btn_modifica = 2131034183;
			
			public const int cmdInfoElimina = 2131034123;
			
			public const int cmdInfoSalva = 2131034124;
			
			public const int destra = 2131034137;
			
			public const int editText1 = 2131034128;
			
			public const int etCercaReferto = 2131034179;
			
			public const int footer = 2131034180;
			
			public const int hybrid = 2131034116;
			
			public const int imageButton1 = 2131034133;
			
			public const int imageButton2 = 2131034135;
			
			public const int imageButton3 = 2131034138;
			
			public const int imageButton4 = 2131034139;
			
			public const int imageView1 = 2131034130;
			
			public const int inf_descrizione = 2131034184;
			
			public const int inf_note = 2131034185;
			
			public const int inf_titolo = 2131034186;
			
			public const int linearLayout1 = 2131034144;
			
			public const int linearLayout2 = 2131034145;
			
			public const int linearLayout4 = 2131034176;
			
			public const int linearLayout5 = 2131034177;
			
			public const int linearLayoutMezzo = 2131034146;
			
			public const int listView1 = 2131034129;
			
			public const int map = 2131034118;
			
			public const int mapContainer = 2131034117;
			
			public const int none = 2131034112;
			
			public const int normal = 2131034113;
			
			public const int relativeLayout1 = 2131034143;
			
			public const int ricerca = 2131034187;
			
			public const int satellite = 2131034114;
			
			public const int sinistra = 2131034132;
			
			public const int terrain = 2131034115;
			
			public const int textView1 = 2131034134;
			
			public const int txtAPContatto = 2131034175;
			
			public const int txtAnnullamentoPrenotazione = 2131034174;
			
			public const int txtCCContatto = 2131034158;
			
			public const int txtGARLAVIOCheck = 2131034157;
			
			public const int txtCyberContatto = 2131034169;
			
			public const int txtCyberKnife = 2131034168;
			
			public const int txtDDContatto = 2131034172;
			
			public const int txtDaySurgery = 2131034160;
			
			public const int txtDescrizione = 2131034126;
			
			public const int txtDiagnosticaDomiciliare = 2131034171;
			
			public const int txtEmail = 2131034155;
			
			public const int txtFisioContatto = 2131034163;
			
			public const int txtFisioterapia = 2131034162;
			
			public const int txtNote = 2131034127;
			
			public const int txtOdontoContatto = 2131034166;
			
			public const int txtOdontoiatria = 2131034165;
			
			public const int txtPrivatiFondi = 2131034148;
			
			public const int txtSSContatto = 2131034152;
			
			public const int txtSistemaSanitario = 2131034151;
			
			public const int txtTitolo = 2131034125;
			
			public const int txtVuotoEMail = 2131034154;
			
			public const int webView1 = 2131034181;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Integer
		{
			
			public const int google_play_services_version = 2131165184;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public partial class Layout
		{
			
			public const int GARLAVIOPoint = 2130903040;
			
			public const int CustomView = 2130903041;
			
			public const int HomePage = 2130903042;
			
			public const int Informazioni = 2130903043;
			
			public const int Laboratorio = 2130903044;
			
			public const int Main = 2130903045;
			
			public const int NumeriUtili = 2130903046;
			
			public const int Referti = 2130903047;
			
			public const int WebDetails = 2130903048;
			
			public const int WView = 2130903049;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class String
		{
			
			public const int app_name = 2131099675;
			
			public const int auth_client_needs_enabling_title = 2131099669;
			
			public const int auth_client_needs_installation_title = 2131099670;
			
			public const int auth_client_needs_update_title = 2131099671;
			
			public const int auth_client_play_services_err_notification_msg = 2131099672;
			
			public const int auth_client_requested_by_msg = 2131099673;
			
			public const int auth_client_using_bad_version_title = 2131099668;
			
			public const int common_google_play_services_enable_button = 2131099654;
			
			public const int common_google_play_services_enable_text = 2131099653;
			
			public const int common_google_play_services_enable_title = 2131099652;
			
			public const int common_google_play_services_install_button = 2131099651;
			
			public const int common_google_play_services_install_text_phone = 2131099649;
			
			public const int common_google_play_services_install_text_tablet = 2131099650;
			
			public const int common_google_play_services_install_title = 2131099648;
			
			public const int common_google_play_services_invalid_account_text = 2131099660;
			
			public const int common_google_play_services_invalid_account_title = 2131099659;
			
			public const int common_google_play_services_network_error_text = 2131099658;
			
			public const int common_google_play_services_network_error_title = 2131099657;
			
			public const int common_google_play_services_unknown_issue = 2131099661;
			
			public const int common_google_play_services_unsupported_date_text = 2131099664;
			
			public const int common_google_play_services_unsupported_text = 2131099663;
			
			public const int common_google_play_services_unsupported_title = 2131099662;
			
			public const int common_google_play_services_update_button = 2131099665;
			
			public const int common_google_play_services_update_text = 2131099656;
			
			public const int common_google_play_services_update_title = 2131099655;
			
			public const int common_signin_button_text = 2131099666;
			
			public const int common_signin_button_text_long = 2131099667;
			
			public const int hello = 2131099674;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public partial class Styleable
		{
			
			public static int[] AdsAttrs = new int[] {
					2130771968,
					2130771969};
			
			public const int AdsAttrs_adSize = 0;
			
			public const int AdsAttrs_adUnitId = 1;
			
			public static int[] MapAttrs = new int[] {
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983};
			
			public const int MapAttrs_cameraBearing = 1;
			
			public const int MapAttrs_cameraTargetLat = 2;
			
			public const int MapAttrs_cameraTargetLng = 3;
			
			public const int MapAttrs_cameraTilt = 4;
			
			public const int MapAttrs_cameraZoom = 5;
			
			public const int MapAttrs_mapType = 0;
			
			public const int MapAttrs_uiCompass = 6;
			
			public const int MapAttrs_uiRotateGestures = 7;
			
			public const int MapAttrs_uiScrollGestures = 8;
			
			public const int MapAttrs_uiTiltGestures = 9;
			
			public const int MapAttrs_uiZoomControls = 10;
			
			public const int MapAttrs_uiZoomGestures = 11;
			
			public const int MapAttrs_useViewLifecycle = 12;
			
			public const int MapAttrs_zOrderOnTop = 13;
			
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
