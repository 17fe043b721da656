/*
 * Runs a star catalogue viewer that loads recons.csv from beside the executable, shows one row at
 * a time, and derives distances, speeds, magnitudes, travel times and a speed curve from it. The
 * constructor calls initialize to build the forms and controls and to register the routines in
 * htSubs, then runs _globals and __main_app_start, and enters the message loop when shownForm is
 * set. Program state is held as strings written and parsed with cul. var__main_cur_row is the
 * shared cursor: handlers move it, then __main_showrow refills the fields through __main_getdata.
 * Most routines report their own errors through ShowError, and htControls and htStreams hold live
 * objects and streams by name for CloseProgram.
 */
using System;
using System.IO;
using System.Collections;
using System.Threading;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using ListView;
using Dbasic.EnhancedControls;
namespace Dbasic 
{
	public class b4p
	{
		public System.Collections.CaseInsensitiveComparer caseNotCompare;
		public System.Collections.Comparer caseCompare;
		public  CCompareNumbers numbersCompare;
		public Color transColor = Color.Violet;
		public SolidBrush foreBrush = new SolidBrush(Color.Violet);
		/// <summary>
		/// Helper built in the constructor with a back reference to this object. The routines use
		/// it to cut substrings, load bitmaps from resources and by name, launch a browser and
		/// convert registry values to strings.
		/// </summary>
		private Other Other;
		/// <summary>
		/// Carries locals into the retry call of __main_mnuupdaterecons_click. Index 0 holds the
		/// downloaded text as it stood when the failure was caught.
		/// </summary>
		private string[] localVars;
		public 	string dateFormat;
		public	string timeFormat;
		public	string b4pdir;
		/// <summary>
		/// Set by ShowError when the user declines to continue, and by CloseProgram. Once it is
		/// true, ShowError returns at once without a dialog, so errors raised during shutdown stay
		/// silent.
		/// </summary>
		public	bool quitFlag;
		private	string[] var_args;
		/// <summary>
		/// Text flag compared case-insensitively with "true". The constructor sets it to "false",
		/// so __main_app_start and __main_mnuabout_click take their else branches.
		/// </summary>
		private	string cPPC;
		public	System.Threading.Thread tdRunning;
		/// <summary>
		/// Holds the last exception caught by __main_mnuupdaterecons_click before that routine
		/// re-enters itself to report the failure.
		/// </summary>
		public	Exception lastError;
		public	Dbasic.EnhancedControls.CEnhancedObject CEnhancedObject;
		public  System.Collections.ArrayList alFormsDisplayOrder;
		/// <summary>
		/// Maps routine names to delegates of the del0–del3 type that matches each routine's
		/// argument count. initialize fills it with Hashtable.Add, which throws on a duplicate key,
		/// so initialize must run only once per instance.
		/// </summary>
		public 	System.Collections.Hashtable htSubs=new System.Collections.Hashtable();
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread. All program work runs
		/// inside the constructor, so Main only creates the instance.
		/// </summary>
		[STAThread]
		static void Main(String[] args){
			new b4p(args);
		}
		/// <summary>
		/// mainForm is the form that ShowError and the exit menu close. shownForm is the form
		/// handed to Application.Run, and CloseProgram clears it.
		/// </summary>
		public Dbasic.EnhancedControls.CEnhancedForm mainForm,shownForm ;
		/// <summary>
		/// Order matters here. CEnhancedObject and Other must exist before initialize, which loads
		/// resource bitmaps through Other. b4pdir must be set before __main_app_start looks for the
		/// data file and the image files under it.
		/// </summary>
		public b4p (String[] args) {
			try{
				var_args =args;
				CEnhancedObject= new Dbasic.EnhancedControls.CEnhancedObject(this);
				Other =new Dbasic.Other(this);
				dateFormat="MM/dd/yyyy";
				timeFormat="HH:mm";
				tdRunning=System.Threading.Thread.CurrentThread;
				// The executable's folder; the data file, digit images, close-up pictures and KML
				// output are all resolved under it.
				b4pdir=System.Windows.Forms.Application.StartupPath;
				// With "false", start-up takes the branch that disables the backlight and minimize
				// menus and creates no notify icon.
				cPPC="false";
				alFormsDisplayOrder =new System.Collections.ArrayList();
				// initialize creates the controls that __main_app_start uses. _globals must also
				// come before __main_app_start, because the registration check and the data-file
				// lookup read var__main_regkey, var__main_honyaku and var__main_datafile.
				initialize();
				_globals();
				__main_app_start();
				// Blocks until the form closes or CloseProgram calls Application.ExitThread. If no
				// form was set, the constructor returns and the process ends.
				if (shownForm!=null) System.Windows.Forms.Application.Run( shownForm);
			}catch(Exception err){
				// Exceptions caught inside the __main_ routines never reach this handler.
				// initialize and _globals have no handler of their own, so their failures end up
				// here, and the constructor returns after the message.
				MessageBox.Show("Error loading program.\n"+err.Message,"Basic4ppc",MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
			}
		}	
		/// <summary>
		/// en-US with user overrides switched off, so every number stored as text uses '.' as the
		/// decimal separator, whatever the machine's regional settings. A value written with cul
		/// must also be parsed with cul.
		/// </summary>
		public static System.Globalization.CultureInfo cul=new System.Globalization.CultureInfo("en-US",false);
		/// <summary>
		/// All four delegate types return string. This is why every routine ends by returning "",
		/// even when its only effect is on the UI or on fields.
		/// </summary>
		public delegate string del0();
		public delegate string del1(string a);
		public delegate string del2(string a,string b);
		public delegate string del3(string a,string b,string c);
		/// <summary>
		/// Name-to-object map of every form, control, timer, image list and library object.
		/// ShowError scans it for running timers, and CloseProgram closes and disposes its entries.
		/// Hashtable.Add throws on an existing key, so objects created at run time are always
		/// removed by name before they are added.
		/// </summary>
		public Hashtable htControls=new Hashtable();
		public ASCIIEncoding ae=new ASCIIEncoding();
		public String sender="";
		/// <summary>
		/// Open streams by handle name, such as "_main_p1" or "_main_c1". A handle must be closed
		/// and removed before the same name is added again, which is why the routines close and
		/// remove a handle before reusing it.
		/// </summary>
		public Hashtable htStreams =new Hashtable();
		Random rnd=new Random();
		public int screenY=268;		
		public int screenX=238;
		public string icon="";
		CEnhancedForm __main_frmhtml;
		/// <summary>
		/// Program state is kept in these string fields. Numeric reads use the pattern s=="" ? 0 :
		/// double.Parse(s, cul), so an empty field reads as zero, while any other non-numeric text
		/// throws and ends the routine in ShowError.
		/// </summary>
		string var__main_s_l="";
		string var__main_datafile="";
		string var__main_rad="";
		string var__main_pm="";
		string var__main_ra="";
		string var__main_pmly="";
		string var__main_s_ab="";
		string var__main_regkey="";
		string var__main_p_n="";
		string var__main_au="";
		string var__main_backlight="";
		string var__main_pmang="";
		string var__main_lypc="";
		string var__main_s_time="";
		string var__main_lyau="";
		string var__main_cc="";
		string var__main_honyaku="";
		string var__main_mv="";
		string var__main_sy="";
		string var__main_add="";
		string var__main_m_sun="";
		/// <summary>
		/// Zero-based row index, stored as text, into the table's DefaultView order. Navigation
		/// wraps it modulo the row count, and sorting resets it to "0".
		/// </summary>
		string var__main_cur_row="";
		string var__main_par="";
		string var__main_de="";
		string var__main_changes="";
		string var__main_ma="";
		string var__main_s_tf="";
		string var__main_sbk="";
		string var__main_e_time="";
		string var__main_s_rd="";
		string var__main_acc="";
		string var__main_tvv="";
		string var__main_spk="";
		string var__main_lum="";
		/// <summary>
		/// Loop counter shared by several routines. __main_plotspeedcurve uses it as the current
		/// distance along the route, and any routine that loops overwrites it.
		/// </summary>
		string var__main_i="";
		string var__main_desig="";
		string var__main_browser="";
		string var__main_dly="";
		string var__main_b_time="";
		string var__main_lykm="";
		string var__main_s_n="";
		string var__main_s_m="";
		/// <summary>
		/// _globals makes this a two-element string array. __main_buttdata_click writes a label
		/// into [0] and a value into [1] before each AddRow call.
		/// </summary>
		object var__main_data;
		CEnhancedForm __main_frmcloseup;
		CEnhancedForm __main_frmtravel;
		CEnhancedImageButton __main_labtravel;
		CEnhancedImageButton __main_butttime;
		CEnhancedImageButton __main_buttacelleration;
		CEnhancedCombo __main_cmbg;
		CEnhancedForm __main_frmmotion;
		CEnhancedImageButton __main_labmotion;
		CEnhancedForm __main_frmdetails;
		CEnhancedLabel __main_labalt;
		CEnhancedLabel __main_labdetail;
		CEnhancedForm __main_frmabout;
		CEnhancedLabel __main_lababout;
		CEnhancedForm __main_frmmain;
		CEnhancedImageButton __main_mnunext;
		CEnhancedImageButton __main_buttsortdesc;
		CEnhancedImageButton __main_buttcontract;
		CEnhancedImageButton __main_buttdata;
		CEnhancedImageButton __main_buttrecord;
		CEnhancedImageButton __main_buttchart;
		CEnhancedImageButton __main_buttexpand;
		CEnhancedImageButton __main_buttsortasc;
		CEnhancedImageButton __main_mnuprev;
		CEnhancedTable __main_table1;
		/// <summary>
		/// Digit bitmaps read by __main_readimages in file order. __main_traveltime picks an image
		/// by the digit's value, so image n must show digit n. The orange, blue and purple lists
		/// read ten images each; the green list reads eleven.
		/// </summary>
		ArrayList __main_ilpurple;
		ArrayList __main_ilorange;
		ArrayList __main_ilgreen;
		ArrayList __main_ilblue;
		CEnhancedLabel __main_prgbar;
		CEnhancedPanel __main_panupdate;
		CEnhancedImageButton __main_imagebutton16;
		CEnhancedLabel __main_labupdate;
		/// <summary>
		/// Reminder timer, created disabled with a 60 000 ms interval. __main_registration enables
		/// it when no matching key is stored.
		/// </summary>
		CEnhancedTimer __main_timerreg;
		CEnhancedImageButton __main_buttmotion;
		CEnhancedLabel __main_label6;
		CEnhancedTextBox __main_txtnotes;
		CEnhancedTextBox __main_txtmass;
		CEnhancedTextBox __main_txtma;
		CEnhancedTextBox __main_txtmv;
		CEnhancedTextBox __main_txtspk;
		CEnhancedTextBox __main_txtdist;
		CEnhancedTextBox __main_txtang;
		CEnhancedTextBox __main_txtpm;
		CEnhancedLabel __main_label3;
		CEnhancedLabel __main_label2;
		CEnhancedTextBox __main_txtdesig;
		CEnhancedTextBox __main_txtname;
		CEnhancedTextBox __main_txtra;
		CEnhancedTextBox __main_txtde;
		CEnhancedLabel __main_label1;
		CEnhancedLabel __main_label5;
		CEnhancedLabel __main_label4;
		CEnhancedMenu __main_mnufile;
		CEnhancedMenu __main_mnuabout;
		CEnhancedMenu __main_mnuregister;
		CEnhancedMenu __main_mnubacklight;
		CEnhancedMenu __main_mnusep3;
		CEnhancedMenu __main_mnuminimize;
		CEnhancedMenu __main_mnuexit;
		CEnhancedMenu __main_mnudata;
		CEnhancedMenu __main_mnudss;
		CEnhancedMenu __main_mnuupdaterecons;
		CEnhancedMenu __main_mnusep1;
		CEnhancedMenu __main_mnusavegskyoverlay;
		CEnhancedMenu __main_mnusavegskyplacemark;
		CEnhancedMenu __main_mnusep2;
		CEnhancedMenu __main_mnutravel;
		CEnhancedMenu __main_mnumotion;
		/// <summary>
		/// These library objects are created at run time by __main_app_start, __main_readimages and
		/// __main_mnuupdaterecons_click, not by initialize.
		/// </summary>
		HTTP.WebResponse __main_response;
		Registry.Registry __main_reg;
		BinaryFile.BinaryFile __main_bin;
		System.Hardware __main_hard;
		ControlsExDevice.InputBox __main_input;
		HTTP.WebRequest __main_request;
		NotifyIconNS.NotifyIcon __main_ni;
		ListView.Listview __main_lv1;
		/// <summary>
		/// A control that implements IEnhancedControl binds the event itself. Anything else is
		/// handed to CEnhancedObject together with its name.
		/// </summary>
		private void AddRuntimeEvent(string name,string eventName,string subName){
			if (htControls[name] is IEnhancedControl) {
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName,subName);
				return;
			}
			CEnhancedObject.AddRunTimeEvent(htControls[name],name,eventName,subName);
		}
		/// <summary>
		/// Treats "" and "0" as equal in either order, matching the rule that an empty numeric
		/// field reads as zero. ("", "0") and ("0", "") give true; ("0", "00") gives false.
		/// </summary>
		public bool CompareEqual(string lSide,string rSide){
			if ((lSide=="" && rSide=="0") || (lSide=="0" && rSide=="")) return true;
			return lSide==rSide;
		}
		/// <summary>
		/// One-sided form: only an empty left side matches a right side of "0". With the literal
		/// "1" on the right, as in its calls here, it reduces to plain string equality.
		/// </summary>
		public bool LCompareEqual(string lSide,string rSide){
			if (lSide=="" && rSide=="0") return true;
			return lSide==rSide;
		}
		/// <summary>
		/// Mirror of LCompareEqual: only a left side of "0" matches an empty right side.
		/// </summary>
		public bool RCompareEqual(string lSide,string rSide){
			if (lSide=="0" && rSide=="") return true;
			return lSide==rSide;
		}
		/// <summary>
		/// Returns true when the program is quitting or the user chose No, and false when execution
		/// continues. The routines in this class return "" whichever value it gives.
		/// </summary>
		public bool ShowError(Exception ex,string subName){
			// Resets the cursor so that a wait cursor set before the failure does not stay over
			// the dialog.
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
			if (quitFlag) return true;
			// Enabled timers are paused while the modal box is up, so their ticks cannot raise
			// further dialogs. The list remembers exactly which timers were stopped. Only objects
			// that are System.Windows.Forms.Timer instances are checked.
			ArrayList stoppedTimers=new ArrayList();
			foreach(DictionaryEntry entry in htControls){
				object control=entry.Value;
				if (control is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)control).Enabled){
					((System.Windows.Forms.Timer)control).Enabled=false;
					stoppedTimers.Add(control);
				}
			}
			// The first button, Yes, is the default, so pressing Enter continues.
			if (MessageBox.Show("An error occurred on sub "+subName+".\r\n\r\n"+ex.Message+"\r\nContinue?","Basic4ppc",MessageBoxButtons.YesNo,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1)==DialogResult.No){
				// quitFlag is set before the form closes, so errors raised while it closes show no
				// further dialogs.
				quitFlag=true;
				if (mainForm!=null) mainForm.Close();
				return true;
			}
			// Only the timers stopped above are re-enabled, so a timer that was already off stays
			// off.
			foreach(System.Windows.Forms.Timer timer in stoppedTimers){
				timer.Enabled=true;
			}
			return false;
		}
		/// <summary>
		/// Tears down in a fixed order. quitFlag is set first so shutdown errors stay silent. Then
		/// streams are closed, every form except mainForm is closed, timers are stopped and each
		/// disposable entry is disposed. Last, ExitThread ends the message loop that the
		/// constructor started.
		/// </summary>
		public void CloseProgram(){
			quitFlag=true;
			shownForm=null;
			if (CEnhancedObject.htObjectNames!=null) CEnhancedObject.htObjectNames.Clear();
			foreach(DictionaryEntry entry in htStreams){
				((IStream)entry.Value).Close();
			}
			htStreams.Clear();
			foreach(DictionaryEntry entry in htControls){
				object control=entry.Value;
				// mainForm is not closed here, but it is still disposed in the next step if it is
				// in htControls.
				if (control is CEnhancedForm && control!=(object)mainForm){
					((CEnhancedForm)control).Close();
				} else if (control is System.Windows.Forms.Timer){
					((System.Windows.Forms.Timer)control).Enabled=false;
				}
				// Errors from Dispose are swallowed, so one failing object does not stop the rest
				// from being released.
				try{
					if (control!=null && control is IDisposable) ((IDisposable)control).Dispose();
				}catch{
				}
			}
			htControls.Clear();
			System.GC.Collect();
			// Ends the message loop on this thread, so the Application.Run call in the constructor
			// returns.
			System.Windows.Forms.Application.ExitThread();
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
		}
		/// <summary>
		/// Sets the starting values. Every number is stored as en-US text and parsed when it is
		/// used.
		/// </summary>
		private string _globals(){
			// 180/π, used as a divisor in __main_getdata and before Math.Sin and Math.Cos in
			// __main_mnumotion_click.
			var__main_rad=(57.29577951308238).ToString(cul);
			// Relative file name. __main_app_start checks for it under b4pdir, and
			// __main_loadrecondatabase passes it to LoadCSV.
			var__main_datafile="recons.csv";
			// The cursor starts at the first row.
			var__main_cur_row="0";
			var__main_changes="false";
			var__main_add="false";
			var__main_sbk="5.6693E-08";
			var__main_sy="31556925.9747";
			var__main_au="149597870.691";
			var__main_lykm="94605283480000";
			var__main_lyau="63242.18";
			var__main_lypc="0.306607";
			var__main_cc="299792.458";
			// "false" means that when the combo selection changes, the travel form recomputes the
			// travel figures rather than the speed curve.
			var__main_acc="false";
			var__main_backlight="false";
			// Created once here and reused for every row that __main_buttdata_click adds.
			var__main_data=new string[2];
			// The key a user must type in __main_mnuregister_click. __main_registration compares
			// the stored value with it.
			var__main_honyaku="YOUR_REGISTRATION_KEY";
			// Registry subkey under the current-user root, which __main_app_start selects before
			// any read or write.
			var__main_regkey="Software\\ZalroVia\\Kinuchu";
			return "";
		}
		/// <summary>
		/// Refills the row fields from row var__main_cur_row, reading columns by position in
		/// TableStyles[0]: 1 designation, 2 alternate name, 4 right ascension, 5 declination, 6
		/// proper motion, 7 its angle, 8 parallax, 9 spectral class, 10 and 11 magnitudes, 12 mass,
		/// 13 notes. The remaining fields are then derived from those strings, so after the cursor
		/// moves every var__main_* field is stale until this runs again.
		/// </summary>
		private string __main_getdata (){
			string functionReturnValue="";
			//B4pCode
			try {
				// GetCell called with true is cast to string. Each call re-parses the cursor, so
				// an empty cursor reads row 0.
				var__main_desig=(string)(__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[1].MappingName,(int)(var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul)),true)) ;
				var__main_spk=(string)(__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[9].MappingName,(int)(var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul)),true)) ;
				var__main_p_n=(string)(__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[2].MappingName,(int)(var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul)),true)) ;
				var__main_ra=(string)(__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[4].MappingName,(int)(var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul)),true)) ;
				var__main_de=(string)(__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[5].MappingName,(int)(var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul)),true)) ;
				// The column marks degrees with 'd'. The one-for-one swap keeps every character at
				// its position, which __main_sexagesimal2decimal relies on when it cuts minutes
				// and seconds at fixed offsets.
				var__main_de=var__main_de.Replace("d","°");
				var__main_pm=(string)(__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[6].MappingName,(int)(var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul)),true)) ;
				var__main_pmang=(string)(__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[7].MappingName,(int)(var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul)),true)) ;
				var__main_par=(string)(__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[8].MappingName,(int)(var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul)),true)) ;
				// Parallax is read again, this time with false, and unboxed as double. Distance is
				// 3.2615 divided by it, rounded to three decimals: a parallax of 0.7687 gives
				// 4.2429…, rounded to 4.243. A zero parallax gives Infinity rather than an
				// exception, because this is double division.
				var__main_dly=(Math.Round(3.2615/(double)(__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[8].MappingName,(int)(var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul)),false)),3)).ToString(cul) ;
				var__main_mv=(string)(__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[10].MappingName,(int)(var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul)),true)) ;
				var__main_ma=(string)(__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[11].MappingName,(int)(var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul)),true)) ;
				var__main_s_m=(string)(__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[12].MappingName,(int)(var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul)),true)) ;
				var__main_s_n=(string)(__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[13].MappingName,(int)(var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul)),true)) ;
				// (var__main_au / var__main_sy) × (proper motion / parallax). With 3.85 and 0.7687
				// the second factor is 5.0085 and the first is 4.7405, so the field holds about
				// 23.74. __main_buttdata_click shows this value followed by "km/s".
				var__main_tvv=(((var__main_au==""?0d:double.Parse(var__main_au,cul))/(var__main_sy==""?0d:double.Parse(var__main_sy,cul)))*((var__main_pm==""?0d:double.Parse(var__main_pm,cul))/(var__main_par==""?0d:double.Parse(var__main_par,cul)))).ToString(cul) ;
				// Proper motion ÷ 3600 × distance ÷ var__main_rad × var__main_lyau, rounded to
				// three decimals. With 3.85, 4.243 and the stored constants this gives 5.009,
				// which __main_mnumotion_click prints followed by "AU".
				var__main_pmly=Math.Round(((var__main_pm==""?0d:double.Parse(var__main_pm,cul))/3600*(var__main_dly==""?0d:double.Parse(var__main_dly,cul))/(var__main_rad==""?0d:double.Parse(var__main_rad,cul))*(var__main_lyau==""?0d:double.Parse(var__main_lyau,cul))),3).ToString(cul) ;
				// 4.85 + 5·(log10(1/parallax) − 1). A parallax of 0.7687 gives log10 ≈ 0.1143 and
				// a result of about 0.421. A zero parallax leads to log10 of Infinity, so this
				// becomes Infinity.
				var__main_m_sun=(4.85+5*(Math.Log10(1/(var__main_par==""?0d:double.Parse(var__main_par,cul)))-1)).ToString(cul) ;
				// Visual magnitude + 5·(log10(parallax) + 1). For 11.13 with a parallax of 0.7687
				// this is 11.13 + 5·0.8857 ≈ 15.56.
				var__main_s_ab=((var__main_mv==""?0d:double.Parse(var__main_mv,cul))+5*(Math.Log10(var__main_par==""?0d:double.Parse(var__main_par,cul))+1)).ToString(cul) ;
				// 0.4·(4.85 − that value), so 15.56 gives about −4.28. The next line uses it to
				// set var__main_s_l.
				var__main_lum=(0.4*(4.85-(var__main_s_ab==""?0d:double.Parse(var__main_s_ab,cul)))).ToString(cul) ;
				// Combines 10 with a DDouble built from var__main_lum, as DDouble's operator
				// defines the product. The result is stored as text and later shortened by
				// __main_roundvalue for display.
				var__main_s_l=(10d*new DDouble(var__main_lum==""?0d:double.Parse(var__main_lum,cul))).ToString(cul) ;
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_getdata");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Draws the speed curve for the selected acceleration and sets var__main_acc to "true", so
		/// later combo changes redraw the curve instead of the travel figures.
		/// </summary>
		private string __main_buttacelleration_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_plotspeedcurve(__main_cmbg.Items[__main_cmbg.SelectedIndex].ToString()) ;
				var__main_acc="true";
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_buttacelleration_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Start-up after initialize. It creates the registry, input-box and hardware objects,
		/// checks registration, and builds the details list view according to cPPC. It then shows
		/// the main form, styles the table header, loads the data file if present, sets up the list
		/// columns, loads the digit images and moves the update panel. An exception stops the
		/// sequence at that point through ShowError.
		/// </summary>
		private string __main_app_start (){
			string functionReturnValue="";
			//B4pCode
			try {
				// Each runtime object is removed and then re-added under a fixed name, so
				// htControls never throws on a duplicate key. htObjectNames maps the object back
				// to that name.
				htControls.Remove("__main_reg");
				__main_reg=new Registry.Registry() ;
				htControls.Add("__main_reg",__main_reg);
				if(CEnhancedObject.htObjectNames.Contains(__main_reg)==false){CEnhancedObject.htObjectNames.Add(__main_reg,"__main_reg");}
				// The root must be chosen before __main_registration reads the stored owner value.
				__main_reg.RootKey(Registry.Registry.rtCurrentUser) ;
				htControls.Remove("__main_input");
				__main_input=new ControlsExDevice.InputBox() ;
				htControls.Add("__main_input",__main_input);
				if(CEnhancedObject.htObjectNames.Contains(__main_input)==false){CEnhancedObject.htObjectNames.Add(__main_input,"__main_input");}
				// Runs before the main form is shown. It either disables the registration menu or
				// starts the reminder timer.
				__main_registration();
				htControls.Remove("__main_hard");
				__main_hard=new System.Hardware() ;
				htControls.Add("__main_hard",__main_hard);
				if(CEnhancedObject.htObjectNames.Contains(__main_hard)==false){CEnhancedObject.htObjectNames.Add(__main_hard,"__main_hard");}
				__main_hard.GCCollect();
				// Only the text "true", in any letter case, takes the first branch.
				if (cPPC.ToLower(cul).CompareTo("true")==0)
				{
				htControls.Remove("__main_ni");
				__main_ni=new NotifyIconNS.NotifyIcon() ;
				htControls.Add("__main_ni",__main_ni);
				if(CEnhancedObject.htObjectNames.Contains(__main_ni)==false){CEnhancedObject.htObjectNames.Add(__main_ni,"__main_ni");}
				// The notify icon's Click is routed through CEnhancedObject.HandleClick rather
				// than through a direct handler.
				__main_ni.Click+=new EventHandler(CEnhancedObject.HandleClick) ;
				__main_ni.Add();
				 __main_table1.Font=new System.Drawing.Font (__main_table1.Font.Name,8,__main_table1.Font.Style) ;
				htControls.Remove("__main_lv1");
				// The list view is placed on the details form, which is looked up by module and
				// name through CEnhancedObject. The two branches also differ in the list's
				// position and size, the table font size and the browser path.
				__main_lv1=new ListView.Listview ((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main","frmDetails"),-3,20,240,217) ;
				htControls.Add("__main_lv1",__main_lv1);
				if(CEnhancedObject.htObjectNames.Contains(__main_lv1)==false){CEnhancedObject.htObjectNames.Add(__main_lv1,"__main_lv1");}
				var__main_browser=("\\windows\\iexplore.exe");
				}
				else
				{
				// These two menus call device functions of __main_hard; this branch disables them.
				__main_mnubacklight.Enabled=false;
				__main_mnuminimize.Enabled=false;
				 __main_table1.Font=new System.Drawing.Font (__main_table1.Font.Name,9,__main_table1.Font.Style) ;
				htControls.Remove("__main_lv1");
				__main_lv1=new ListView.Listview ((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main","frmDetails"),-4,20,244,270) ;
				htControls.Add("__main_lv1",__main_lv1);
				if(CEnhancedObject.htObjectNames.Contains(__main_lv1)==false){CEnhancedObject.htObjectNames.Add(__main_lv1,"__main_lv1");}
				var__main_browser=("c:\\program files\\internet explorer\\iexplore.exe");
				}
				// The form is shown and repainted before the data loads, so the user sees it while
				// the file is read.
				__main_frmmain.show();
				__main_frmmain.Refresh();
				// Colours are given as packed ARGB integers passed to Color.FromArgb.
				__main_table1.TableStyles[0].GridLineColor=System.Drawing.Color.FromArgb(-3750970);
				__main_table1.TableStyles[0].HeaderBackColor=System.Drawing.Color.FromArgb(-5953495);
				__main_table1.TableStyles[0].HeaderForeColor=System.Drawing.Color.FromArgb(-1);
				// The file is looked up beside the executable. When it is missing, only a message
				// is shown and start-up continues without loading rows.
				if(File.Exists(System.IO.Path.Combine(b4pdir , var__main_datafile)))
				{
				__main_loadrecondatabase();
				}
				else
				{
					MessageBox.Show("RECONS database not found."," Kinuchu - Error",MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
				}
				// The columns are added after the list view exists, which only the branch above
				// ensures. The two columns match the label/value rows that __main_buttdata_click
				// adds.
				__main_lv1.FullRowSelect=true;
				__main_lv1.AddColumn("Parameter",120,0,false);
				__main_lv1.AddColumn("Value",119,0,false);
				__main_lv1.SetRowColor(System.Drawing.Color.FromArgb(32,0,0),System.Drawing.Color.FromArgb(64,0,0));
				__main_lv1.FontColor=System.Drawing.Color.FromArgb(-1);
				// Must run before any travel figures are drawn, because __main_traveltime indexes
				// the digit lists this fills.
				__main_readimages();
				// Overrides the panel position set in initialize, which was (20,130).
				__main_panupdate.Top=40;
				__main_panupdate.Left=10;
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_app_start");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// If the combo already shows index 1, whose item is "1", the travel figures are computed
		/// here with that value and var__main_acc is set to "false". Otherwise only the index moves
		/// to 1. Drawing for a new selection is done by __main_cmbg_selectionchanged, which chooses
		/// between curve and figures by var__main_acc.
		/// </summary>
		private string __main_mnutravel_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_labtravel.Text=(" Travel to "+var__main_desig) ;
				if (__main_cmbg.SelectedIndex==1)
				{
				var__main_acc="false";
				__main_traveltime("1");
				}
				else
				{
					__main_cmbg.SelectedIndex=1;
				}
				__main_frmtravel.show();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_mnutravel_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Hides the update progress panel that __main_mnuupdaterecons_click shows.
		/// </summary>
		private string __main_buttupdate_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_panupdate.Visible=false;
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_buttupdate_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Moves one row forward and wraps: with 50 rows, row 49 becomes (49 + 1) % 50 = 0. The
		/// count comes from DefaultView, so the order is the current sort.
		/// </summary>
		private string __main_mnunext_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				var__main_cur_row=(((var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul))+1)%__main_table1.dataTable.DefaultView.Count).ToString(cul) ;
				__main_showrow();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_mnunext_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Converts fixed-layout sexagesimal text to decimal. With w = "1", the fields passed to
		/// Other.SubString as (start, length) are (0,2), (3,2) and (6,4): "14 29 43.0" gives 14 +
		/// 29/60 + 43.0/3600 ≈ 14.4953. Otherwise they are (0,3), (4,2) and (7,2), and for a
		/// negative value the minutes and seconds are subtracted: "-62°40'46" gives −62 − 40/60 −
		/// 46/3600 ≈ −62.6794.
		/// </summary>
		private string __main_sexagesimal2decimal (string var__main_x,string var__main_w){
			string functionReturnValue="";
			//B4pCode
			try {
				if (LCompareEqual(var__main_w,"1"))
				{
				functionReturnValue=((Math.Floor(Double.Parse(Other.SubString(var__main_x,0,2),cul)))+(Double.Parse(Other.SubString(var__main_x,3,2),cul))/60+(Double.Parse(Other.SubString(var__main_x,6,4),cul))/3600).ToString(cul) ;
				}
				else
				{
				string degrees=((Math.Floor(Double.Parse(Other.SubString(var__main_x,0,3),cul)))).ToString(cul) ;
				// The text test is needed because "-00" parses to zero, which is not below zero,
				// so a value between 0 and −1 degree would otherwise have its minutes added. With
				// the test, "-00°30'00" gives −0.5, not +0.5.
				if ((double.Parse(degrees,cul))<0 || var__main_x.TrimStart().StartsWith("-"))
				{
				functionReturnValue=((Math.Floor(Double.Parse(Other.SubString(var__main_x,0,3),cul)))-(Double.Parse(Other.SubString(var__main_x,4,2),cul))/60-(Double.Parse(Other.SubString(var__main_x,7,2),cul))/3600).ToString(cul) ;
				}
				else
				{
				functionReturnValue=((Math.Floor(Double.Parse(Other.SubString(var__main_x,0,3),cul)))+(Double.Parse(Other.SubString(var__main_x,4,2),cul))/60+(Double.Parse(Other.SubString(var__main_x,7,2),cul))/3600).ToString(cul) ;
				}
				}
			} catch ( Exception e ) {
				ShowError(e, "__main_sexagesimal2decimal");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// The row text from the table's event becomes the cursor. The column name is not used.
		/// </summary>
		private string __main_table1_selectionchanged (string var__main_colname,string var__main_row){
			string functionReturnValue="";
			//B4pCode
			try {
				var__main_cur_row=var__main_row;
				__main_showrow();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_table1_selectionchanged");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Computes the travel figures for the selected acceleration and sets var__main_acc to
		/// "false", so later combo changes recompute the figures rather than the curve.
		/// </summary>
		private string __main_butttime_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_traveltime(__main_cmbg.Items[__main_cmbg.SelectedIndex].ToString()) ;
				var__main_acc="false";
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_butttime_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Shows a one-based position over the row count: cursor "0" with 50 rows reads "1/50".
		/// </summary>
		private string __main_showrecord (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_buttrecord.Text=((var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul))+1).ToString(cul)+"/"+__main_table1.dataTable.DefaultView.Count.ToString(cul) ;
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_showrecord");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// __main_getdata must run first, because every text box and caption below reads the fields
		/// it refills.
		/// </summary>
		private string __main_showrow (){
			string functionReturnValue="";
			//B4pCode
			try {
				 __main_getdata();
				__main_txtdesig.Text=var__main_desig ;
				__main_txtspk.Text=var__main_spk ;
				__main_txtname.Text=var__main_p_n ;
				__main_txtra.Text=var__main_ra ;
				__main_txtde.Text=var__main_de ;
				// The proper motion gets a '"' mark and the angle a degree sign, for display only.
				// The fields keep plain numbers so they can be parsed later.
				__main_txtpm.Text=var__main_pm+'"' ;
				__main_txtang.Text=var__main_pmang+'°' ;
				__main_txtdist.Text=var__main_dly+"ly" ;
				__main_txtma.Text=var__main_ma ;
				__main_txtmv.Text=var__main_mv ;
				__main_txtmass.Text=var__main_s_m ;
				__main_txtnotes.Text=var__main_s_n ;
				// Moves the grid selection to the cursor row while keeping the current column. The
				// column at the current cell is mapped through its style's MappingName to its
				// ordinal in the DataTable.
				__main_table1.CurrentCell=new System.Windows.Forms.DataGridCell((int)(var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul)),__main_table1.dataTable.Columns[__main_table1.TableStyles[0].GridColumnStyles[__main_table1.CurrentCell.ColumnNumber].MappingName].Ordinal) ;
				// Menu captions carry the current designation; '&' marks the access-key letter.
				__main_mnutravel.Text="&Travel to "+var__main_desig ;
				__main_mnumotion.Text="&Motion of "+var__main_desig ;
				__main_mnusavegskyplacemark.Text="Save "+var__main_desig+" for &Google Sky" ;
				__main_showrecord();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_showrow");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Toggles the text flag. "false" becomes !(false) = True, which bool.ToString writes as
		/// "True" and ToLower turns into "true". The hardware call and the menu check mark then
		/// follow the new value.
		/// </summary>
		private string __main_mnubacklight_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				var__main_backlight=(!(var__main_backlight.ToLower(cul)=="true")).ToString(cul).ToLower(cul) ;
				if (var__main_backlight.ToLower(cul).CompareTo("true")==0)
				{
				__main_hard.BackLightOn();
				}
				else
				{
				__main_hard.BackLightNormal();
				}
				__main_mnubacklight.Checked=(Boolean.Parse(var__main_backlight.ToLower(cul)));
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_mnubacklight_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// With a main form, exiting goes through that form's close handling. Without one,
		/// CloseProgram runs directly.
		/// </summary>
		private string __main_mnuexit_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				if (mainForm!=null) mainForm.Close(); else CloseProgram();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_mnuexit_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// The reminder timer is paused while the input box is open. A matching key is written to
		/// the registry as "Owner", the menu is disabled, and the routine returns with the timer
		/// still off, which ends the reminders. An empty entry shows no error. Every other outcome
		/// re-enables the timer.
		/// </summary>
		private string __main_mnuregister_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_timerreg.Enabled=(Boolean.Parse(("false").ToLower(cul)));
				// The arguments are prompt, title, default text "" and two integer arguments of
				// zero.
				string enteredKey=__main_input.Show(("Please enter your registration key\r\nand press the [OK] button."),("Registration"),("") ,(int)double.Parse("0",cul),(int)double.Parse("0",cul)) ;
				if (enteredKey==var__main_honyaku)
				{
				__main_reg.RootKey(Registry.Registry.rtCurrentUser) ;
				__main_reg.SetStringValue(var__main_regkey,("Owner"),var__main_honyaku );
				((int)MessageBox.Show("The software is now registered. Thank you!"," Confirmation",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1)).ToString(cul) ;
				__main_mnuregister.Enabled=(Boolean.Parse(("false").ToLower(cul)));
				return "";
				}
				if (enteredKey!="")
				{
				((int)MessageBox.Show("Wrong registration key!"," Error",MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1)).ToString(cul) ;
				}
				__main_timerreg.Enabled=(Boolean.Parse(("true").ToLower(cul)));
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_mnuregister_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		private string __main_exitprogram (){
			string functionReturnValue="";
			//B4pCode
			try {
				// Answering No sets cancelClose and keeps the main form open.
				if (MessageBox.Show("Sure to close Kinuchu?"," Confirmation",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.No)
				{
				__main_frmmain.cancelClose=true;
				}
				else
				{
				// On Yes, the program path is written to the registry before the form closes, so
				// the stored path matches the current b4pdir.
				__main_registerpath();
				__main_hard.GCCollect();
				}
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_exitprogram");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Right ascension is converted with w = "1" and multiplied by 15, so 14.4953 becomes
		/// 217.43. Declination is converted with w = "2". Both go into the query string with a
		/// fixed epoch and image size. The address is then opened with var__main_browser, whose
		/// path __main_app_start chose per branch.
		/// </summary>
		private string __main_mnudss_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				string rightAscension=(Double.Parse(__main_sexagesimal2decimal(var__main_ra,("1")),cul)*15).ToString(cul) ;
				string declination=__main_sexagesimal2decimal(var__main_de,("2")) ;
				string epoch=("2000") ;
				string address=("http://archive.stsci.edu/cgi-bin/dss_search?v=all&r="+rightAscension+"&d="+declination+"&e=J"+epoch+"&h=10&w=10&f=gif") ;
				Other.Shell(var__main_browser,address) ;
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_mnudss_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Builds the text line by line. The first line depends on cPPC, and the row count comes
		/// from DefaultView. The .NET version from __main_hard is added before the bitmap and text
		/// are drawn and the form is shown.
		/// </summary>
		private string __main_mnuabout_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				string about="";
				 if(cPPC.ToLower(cul).CompareTo("true")==0){
				about=("Kinuchu for the Pocket PC\r\n") ;
				} else {
				about=("Kinuchu for the Desktop\r\n") ;
				}
				about=(about+"Database of "+__main_table1.dataTable.DefaultView.Count.ToString(cul)+" RECONS stars\r\n") ;
				about+=("Ver 0.60 (beta)\r\n");
				about+=("No liability whatsoever assumed.\r\n\r\n");
				about+=("Altalix Melvadex\r\n") ;
				about+=("antares@torvetro.com\r\n") ;
				about+=("www.torvetro.com/pocket/\r\n\r\n");
				about+=("Basic4PPC Ver 6.41\r\n");
				about=(about+".NET Ver "+__main_hard.NetVersion+"\r\n");
				about+=("listview.dll by Dario Sample\r\n\r\n");
				about+=("Star data courtesy:\r\nwww.chara.gsu.edu/RECONS\r\n");
				__main_frmabout.drawImage(__main_frmabout.graphics,Other.GetBitmapFromString(("recons.gif")),15,15,47,47) ;
				__main_lababout.Text=about ;
				__main_frmabout.show();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_mnuabout_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Reads four digit-image files from the numbers folder in turn. Each file is opened under
		/// the one handle "_main_p1", wrapped in a BinaryFile, and read image by image in file
		/// order. It is then closed and removed so that the next Add under that handle does not
		/// throw. FileMode.OpenOrCreate creates a missing file rather than failing at open.
		/// </summary>
		private string __main_readimages (){
			string functionReturnValue="";
			//B4pCode
			try {
				htStreams.Add("_main_p1",new CStreamRandom(Path.Combine(b4pdir,"numbers\\orange.dat"),System.IO.FileMode.OpenOrCreate,System.IO.FileAccess.ReadWrite));
				htControls.Remove("__main_bin");
				__main_bin=new BinaryFile.BinaryFile((System.IO.Stream)(htStreams["_main_p1"]),true);
				htControls.Add("__main_bin",__main_bin);
				if(CEnhancedObject.htObjectNames.Contains(__main_bin)==false){CEnhancedObject.htObjectNames.Add(__main_bin,"__main_bin");}
				// Ten reads, for i = 0 to 9. The counter is kept as text like every other
				// variable.
				for(var__main_i="0";double.Parse(var__main_i,cul)<=9;var__main_i=(double.Parse(var__main_i,cul)+1).ToString(cul)){
				__main_ilorange.Add(Other.GetBitmapFromString(__main_bin.RetrieveImage()));
				}
				if (htStreams.Contains("_main_p1")!=false)
				{
				((IStream)htStreams["_main_p1"]).Close();
				htStreams.Remove("_main_p1");
				System.GC.Collect();
				}
				htStreams.Add("_main_p1",new CStreamRandom(Path.Combine(b4pdir,"numbers\\green.dat"),System.IO.FileMode.OpenOrCreate,System.IO.FileAccess.ReadWrite));
				htControls.Remove("__main_bin");
				__main_bin=new BinaryFile.BinaryFile((System.IO.Stream)(htStreams["_main_p1"]),true);
				htControls.Add("__main_bin",__main_bin);
				if(CEnhancedObject.htObjectNames.Contains(__main_bin)==false){CEnhancedObject.htObjectNames.Add(__main_bin,"__main_bin");}
				// This loop runs from i = 0 to 10, so eleven images are read from this file.
				for(var__main_i="0";double.Parse(var__main_i,cul)<=10;var__main_i=(double.Parse(var__main_i,cul)+1).ToString(cul)){
				__main_ilgreen.Add(Other.GetBitmapFromString(__main_bin.RetrieveImage()));
				}
				if (htStreams.Contains("_main_p1")!=false)
				{
				((IStream)htStreams["_main_p1"]).Close();
				htStreams.Remove("_main_p1");
				System.GC.Collect();
				}
				htStreams.Add("_main_p1",new CStreamRandom(Path.Combine(b4pdir,"numbers\\blue.dat"),System.IO.FileMode.OpenOrCreate,System.IO.FileAccess.ReadWrite));
				htControls.Remove("__main_bin");
				__main_bin=new BinaryFile.BinaryFile((System.IO.Stream)(htStreams["_main_p1"]),true);
				htControls.Add("__main_bin",__main_bin);
				if(CEnhancedObject.htObjectNames.Contains(__main_bin)==false){CEnhancedObject.htObjectNames.Add(__main_bin,"__main_bin");}
				for(var__main_i="0";double.Parse(var__main_i,cul)<=9;var__main_i=(double.Parse(var__main_i,cul)+1).ToString(cul)){
				__main_ilblue.Add(Other.GetBitmapFromString(__main_bin.RetrieveImage()));
				}
				if (htStreams.Contains("_main_p1")!=false)
				{
				((IStream)htStreams["_main_p1"]).Close();
				htStreams.Remove("_main_p1");
				System.GC.Collect();
				}
				htStreams.Add("_main_p1",new CStreamRandom(Path.Combine(b4pdir,"numbers\\purple.dat"),System.IO.FileMode.OpenOrCreate,System.IO.FileAccess.ReadWrite));
				htControls.Remove("__main_bin");
				__main_bin=new BinaryFile.BinaryFile((System.IO.Stream)(htStreams["_main_p1"]),true);
				htControls.Add("__main_bin",__main_bin);
				if(CEnhancedObject.htObjectNames.Contains(__main_bin)==false){CEnhancedObject.htObjectNames.Add(__main_bin,"__main_bin");}
				for(var__main_i="0";double.Parse(var__main_i,cul)<=9;var__main_i=(double.Parse(var__main_i,cul)+1).ToString(cul)){
				__main_ilpurple.Add(Other.GetBitmapFromString(__main_bin.RetrieveImage()));
				}
				if (htStreams.Contains("_main_p1")!=false)
				{
				((IStream)htStreams["_main_p1"]).Close();
				htStreams.Remove("_main_p1");
				System.GC.Collect();
				}
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_readimages");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Computes travel figures for an acceleration a = g × 1.03137420835317 over the distance
		/// var__main_dly, then draws them as digit images. With h as half the distance, the time to
		/// the midpoint is sqrt(h² + 2h/a), doubled later. For 4.25 and g = "1": h = 2.125, a ≈
		/// 1.0314, h² + 2h/a ≈ 4.5156 + 4.1207 = 8.6364, its square root ≈ 2.9388, and the stored
		/// total ≈ 5.8775.
		/// </summary>
		private string __main_traveltime (string var__main_gg){
			string functionReturnValue="";
			//B4pCode
			try {
				string acceleration=((1.03137420835317)*(var__main_gg==""?0d:double.Parse(var__main_gg,cul))).ToString(cul) ;
				string halfway=((var__main_dly==""?0d:double.Parse(var__main_dly,cul))/2).ToString(cul) ;
				var__main_e_time=(Math.Sqrt((double.Parse(halfway,cul))*(double.Parse(halfway,cul))+2*(double.Parse(halfway,cul))/(double.Parse(acceleration,cul)))).ToString(cul) ;
				// Product a·t, about 1.0314 × 2.9388 ≈ 3.031 in the example. Its sign is kept
				// separately, so the iteration below works on the absolute value.
				string speed=((double.Parse(acceleration,cul))*(double.Parse(var__main_e_time,cul))).ToString(cul) ;
				string sign="1";
				if ((double.Parse(speed,cul))<0)
				{
				sign=(-1d).ToString(cul);
				}
				// Starting guess for the iteration: ln(|speed| + 1), about 1.394 for 3.031.
				string rapidity=(Math.Log(Math.Abs(double.Parse(speed,cul))+1)).ToString(cul) ;
				string correction="";
				// Iterates on rapidity r. Each pass forms (exp(r) − exp(−r))/2 through __main_exp
				// and subtracts |speed|. It then lowers r by that difference, divided by the sum
				// of the two exp values and then by 2. The loop stops once a step is smaller than
				// 1e-7 in size.
				do {
					string difference=((double.Parse(__main_exp(rapidity),cul)-double.Parse(__main_exp((0-double.Parse(rapidity,cul)).ToString(cul)),cul))/2-Math.Abs(double.Parse(speed,cul))).ToString(cul) ;
					correction=((double.Parse(difference,cul))/(double.Parse(__main_exp(rapidity),cul)+double.Parse(__main_exp((0-double.Parse(rapidity,cul)).ToString(cul)),cul))/2).ToString(cul) ;
					rapidity=((double.Parse(rapidity,cul))-(double.Parse(correction,cul))).ToString(cul) ;
				} while (!(Math.Abs(double.Parse(correction,cul))<1e-07));
				// The second time figure: 2·r·sign / a, with r taken from the loop.
				var__main_b_time=(1/(double.Parse(acceleration,cul))*(double.Parse(rapidity,cul))*(double.Parse(sign,cul))*2).ToString(cul) ;
				// Peak speed as a fraction of c: a·t / sqrt(1 + (a·t)²). This always stays below
				// 1. The next line multiplies it by var__main_cc to give km/s.
				var__main_s_time=((double.Parse(acceleration,cul))*(double.Parse(var__main_e_time,cul))/Math.Sqrt(1+(double.Parse(acceleration,cul))*(double.Parse(var__main_e_time,cul))*((double.Parse(acceleration,cul))*(double.Parse(var__main_e_time,cul))))).ToString(cul) ;
				// In the example, a·t ≈ 3.031 gives a fraction of 3.031 / sqrt(1 + 9.187) ≈
				// 0.9496, so var__main_s_time ends at about 284,700.
				var__main_s_time=((var__main_cc==""?0d:double.Parse(var__main_cc,cul))*(double.Parse(var__main_s_time,cul))).ToString(cul) ;
				// The midpoint time is doubled only now, because the peak-speed lines above needed
				// the half value.
				var__main_e_time=((double.Parse(var__main_e_time,cul))*2).ToString(cul) ;
				// The background image is redrawn first, so the new digits replace the old ones.
				__main_frmtravel.drawImage(__main_frmtravel.graphics,Other.GetBitmapFromString(("travel.gif")),0,20,240,270) ;
				// Integer part of the distance as two digits: 4.25 gives "04". A value of 100 or
				// more gives three digits, and only the first two are drawn.
				string digits=((int)Math.Floor(var__main_dly==""?0d:double.Parse(var__main_dly,cul))).ToString("d2",cul) ;
				for(var__main_i="0";double.Parse(var__main_i,cul)<=1;var__main_i=(double.Parse(var__main_i,cul)+1).ToString(cul)){
				// Each character is parsed back to a number and used as the index into the orange
				// digit list. Digits are placed at a 31-pixel pitch starting at x = 35.
				__main_frmtravel.drawImage(__main_frmtravel.graphics,Other.GetBitmapFromString(__main_ilorange[(int)double.Parse(Other.SubString(digits,(int)double.Parse(var__main_i,cul),1),cul)]),(int)(35+(double.Parse(var__main_i,cul))*31),51,(int)(35+(double.Parse(var__main_i,cul))*31+29),89) ;
				}
				// Three decimal digits of the distance: 4.25 gives 0.25 × 1000 = 250, written
				// "250". The cast truncates rather than rounds.
				digits=((int)(((var__main_dly==""?0d:double.Parse(var__main_dly,cul))-Math.Floor(var__main_dly==""?0d:double.Parse(var__main_dly,cul)))*1000)).ToString("d3",cul) ;
				for(var__main_i="0";double.Parse(var__main_i,cul)<=2;var__main_i=(double.Parse(var__main_i,cul)+1).ToString(cul)){
				__main_frmtravel.drawImage(__main_frmtravel.graphics,Other.GetBitmapFromString(__main_ilorange[(int)double.Parse(Other.SubString(digits,(int)double.Parse(var__main_i,cul),1),cul)]),(int)(110+(double.Parse(var__main_i,cul))*31),51,(int)(110+(double.Parse(var__main_i,cul))*31+29),89) ;
				}
				// The total time goes to the green list as two integer digits and four decimals at
				// a 20-pixel pitch. The second time figure uses the same layout in blue, and the
				// peak speed is drawn as six integer digits in purple.
				digits=((int)Math.Floor(double.Parse(var__main_e_time,cul))).ToString("d2",cul) ;
				for(var__main_i="0";double.Parse(var__main_i,cul)<=1;var__main_i=(double.Parse(var__main_i,cul)+1).ToString(cul)){
				__main_frmtravel.drawImage(__main_frmtravel.graphics,Other.GetBitmapFromString(__main_ilgreen[(int)double.Parse(Other.SubString(digits,(int)double.Parse(var__main_i,cul),1),cul)]),(int)(88+(double.Parse(var__main_i,cul))*20),120,(int)(88+(double.Parse(var__main_i,cul))*20+19),145) ;
				}
				digits=((int)(((double.Parse(var__main_e_time,cul))-Math.Floor(double.Parse(var__main_e_time,cul)))*10000)).ToString("d4",cul) ;
				for(var__main_i="0";double.Parse(var__main_i,cul)<=3;var__main_i=(double.Parse(var__main_i,cul)+1).ToString(cul)){
				__main_frmtravel.drawImage(__main_frmtravel.graphics,Other.GetBitmapFromString(__main_ilgreen[(int)double.Parse(Other.SubString(digits,(int)double.Parse(var__main_i,cul),1),cul)]),(int)(140+(double.Parse(var__main_i,cul))*20),120,(int)(140+(double.Parse(var__main_i,cul))*20+19),145) ;
				}
				digits=((int)Math.Floor(double.Parse(var__main_b_time,cul))).ToString("d2",cul) ;
				for(var__main_i="0";double.Parse(var__main_i,cul)<=1;var__main_i=(double.Parse(var__main_i,cul)+1).ToString(cul)){
				__main_frmtravel.drawImage(__main_frmtravel.graphics,Other.GetBitmapFromString(__main_ilblue[(int)double.Parse(Other.SubString(digits,(int)double.Parse(var__main_i,cul),1),cul)]),(int)(88+(double.Parse(var__main_i,cul))*20),163,(int)(88+(double.Parse(var__main_i,cul))*20+19),188) ;
				}
				digits=((int)(((double.Parse(var__main_b_time,cul))-Math.Floor(double.Parse(var__main_b_time,cul)))*10000)).ToString("d4",cul) ;
				for(var__main_i="0";double.Parse(var__main_i,cul)<=3;var__main_i=(double.Parse(var__main_i,cul)+1).ToString(cul)){
				__main_frmtravel.drawImage(__main_frmtravel.graphics,Other.GetBitmapFromString(__main_ilblue[(int)double.Parse(Other.SubString(digits,(int)double.Parse(var__main_i,cul),1),cul)]),(int)(140+(double.Parse(var__main_i,cul))*20),163,(int)(140+(double.Parse(var__main_i,cul))*20+19),188) ;
				}
				// "d6" pads the speed to six digits, so 284,697 is drawn as "284697" and values
				// below 100,000 get leading zeros.
				digits=((int)Math.Floor(double.Parse(var__main_s_time,cul))).ToString("d6",cul) ;
				for(var__main_i="0";double.Parse(var__main_i,cul)<=5;var__main_i=(double.Parse(var__main_i,cul)+1).ToString(cul)){
				__main_frmtravel.drawImage(__main_frmtravel.graphics,Other.GetBitmapFromString(__main_ilpurple[(int)double.Parse(Other.SubString(digits,(int)double.Parse(var__main_i,cul),1),cul)]),(int)(88+(double.Parse(var__main_i,cul))*20),207,(int)(88+(double.Parse(var__main_i,cul))*20+19),232) ;
				}
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_traveltime");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Forwards to __main_exitprogram, which may set cancelClose to keep the form open.
		/// </summary>
		private string __main_frmmain_close (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_exitprogram();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_frmmain_close");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Adding the row count before subtracting one keeps the left side non-negative: with 50
		/// rows, row 0 becomes (0 + 50 − 1) % 50 = 49.
		/// </summary>
		private string __main_mnuprev_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				var__main_cur_row=(((var__main_cur_row==""?0d:double.Parse(var__main_cur_row,cul))+__main_table1.dataTable.DefaultView.Count-1)%__main_table1.dataTable.DefaultView.Count).ToString(cul) ;
				__main_showrow();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_mnuprev_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Returns the product of the constant 2.71828182845905 and a DDouble built from x, as
		/// DDouble's operator defines it, formatted with cul. An empty x counts as 0.
		/// __main_traveltime calls it with r and with −r in each iteration.
		/// </summary>
		private string __main_exp (string var__main_x){
			string functionReturnValue="";
			//B4pCode
			try {
				functionReturnValue=(2.71828182845905*new DDouble(var__main_x==""?0d:double.Parse(var__main_x,cul))).ToString(cul);
			} catch ( Exception e ) {
				ShowError(e, "__main_exp");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Rebuilds the detail list from the fields last filled by __main_getdata. The list is
		/// cleared, thirteen label/value rows are added through the shared two-element array, and
		/// the form is shown. Transverse velocity and the magnitude derived from parallax are
		/// rounded to two decimals; luminosity goes through __main_roundvalue.
		/// </summary>
		private string __main_buttdata_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_labdetail.Text=" "+var__main_desig ;
				__main_labalt.Text=" "+var__main_p_n ;
				__main_lv1.RemoveAllRows();
				((string[])var__main_data)[0]=("Right ascension");
				((string[])var__main_data)[1]=(var__main_ra);
				__main_lv1.AddRow((string[])var__main_data) ;
				((string[])var__main_data)[0]=("Declination");
				((string[])var__main_data)[1]=(var__main_de);
				__main_lv1.AddRow((string[])var__main_data) ;
				((string[])var__main_data)[0]=("Proper motion");
				((string[])var__main_data)[1]=(var__main_pm+'"');
				__main_lv1.AddRow((string[])var__main_data) ;
				((string[])var__main_data)[0]=("Transverse velocity");
				((string[])var__main_data)[1]=(Math.Round((var__main_tvv==""?0d:double.Parse(var__main_tvv,cul)),2)).ToString(cul)+" km/s";
				__main_lv1.AddRow((string[])var__main_data) ;
				((string[])var__main_data)[0]=("Position Angle");
				((string[])var__main_data)[1]=(var__main_pmang+'°');
				__main_lv1.AddRow((string[])var__main_data) ;
				((string[])var__main_data)[0]=("Parallaxe");
				((string[])var__main_data)[1]=(var__main_par+'"');
				__main_lv1.AddRow((string[])var__main_data) ;
				((string[])var__main_data)[0]=("Distance");
				((string[])var__main_data)[1]=(var__main_dly+" light-years");
				__main_lv1.AddRow((string[])var__main_data) ;
				((string[])var__main_data)[0]=("Spectral");
				((string[])var__main_data)[1]=(var__main_spk);
				__main_lv1.AddRow((string[])var__main_data) ;
				((string[])var__main_data)[0]=("Vis magnitude");
				((string[])var__main_data)[1]=(var__main_mv);
				__main_lv1.AddRow((string[])var__main_data) ;
				((string[])var__main_data)[0]=("Abs magnitude");
				((string[])var__main_data)[1]=(var__main_ma);
				__main_lv1.AddRow((string[])var__main_data) ;
				((string[])var__main_data)[0]=("Sun magnitude");
				((string[])var__main_data)[1]=(Math.Round((var__main_m_sun==""?0d:double.Parse(var__main_m_sun,cul)),2)).ToString(cul);
				__main_lv1.AddRow((string[])var__main_data) ;
				((string[])var__main_data)[0]=("Luminosity");
				((string[])var__main_data)[1]=(__main_roundvalue(var__main_s_l))+" x Sun";
				__main_lv1.AddRow((string[])var__main_data) ;
				((string[])var__main_data)[0]=("Mass");
				((string[])var__main_data)[1]=(var__main_s_m)+" x Sun";
				__main_lv1.AddRow((string[])var__main_data) ;
				__main_frmdetails.show();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_buttdata_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// "0" exports a placemark for the current row only.
		/// </summary>
		private string __main_mnusavegskyplacemark_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_generategsky(("0"));
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_mnusavegskyplacemark_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Selects the current-user root, creates the program's subkey under it, and stores b4pdir
		/// plus the executable file name as the "Path" value.
		/// </summary>
		string __main_registerpath(){
			String returnValue="";
			try{
				 __main_reg.RootKey(Registry.Registry.rtCurrentUser);
				 __main_reg.CreateSubKey("",var__main_regkey);
				 __main_reg.SetStringValue(var__main_regkey,("Path"),((this.b4pdir+("\\"+"kinuchu.exe")))  );
				 returnValue= "";
			}catch(Exception error){
				ShowError(error, "__main_registerpath");
				returnValue= "";
			}
			return returnValue;
		}
		/// <summary>
		/// "1" exports every row of the view into one overlay file.
		/// </summary>
		private string __main_mnusavegskyoverlay_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_generategsky(("1"));
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_mnusavegskyoverlay_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Returns the table to its initialize layout, top 130 and height 120, which uncovers the
		/// detail text boxes above it.
		/// </summary>
		private string __main_buttcontract_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_table1.Top=130;
				__main_table1.Height=120;
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_buttcontract_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Sorts the view by the column of the current cell. Row indexes now follow the new order,
		/// so the cursor goes back to "0" and the display is refreshed.
		/// </summary>
		private string __main_buttsortdesc_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_table1.dataTable.DefaultView.Sort=__main_table1.TableStyles[0].GridColumnStyles[__main_table1.CurrentCell.ColumnNumber].MappingName+" DESC";
				var__main_cur_row=("0");
				__main_showrow();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_buttsortdesc_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Retry marker: 0 for a normal call. The catch block sets it to 1 just before re-entering
		/// the routine. The re-entered call resets it and reports the failure, so the recursion
		/// stops after one level.
		/// </summary>
		private int err__main_mnuupdaterecons_click=0;
		/// <summary>
		/// Downloads the table over HTTP, rewrites its line breaks, and saves it over recons.csv
		/// beside the executable. It then reloads the table and shows the first row. The panel
		/// label is updated at each stage, with a one-second pause. A failure after the panel
		/// appears ends in a single failure message instead of ShowError.
		/// </summary>
		private string __main_mnuupdaterecons_click (){
			string functionReturnValue="";
			//B4pCode
			string downloaded="";
			// downloaded and localError live outside the try, so the catch can save the text and
			// tell whether the panel step had begun.
			int localError=0;
			try {
				// Entered from the catch block. The saved text is restored from localVars before
				// the failure is reported.
				if (err__main_mnuupdaterecons_click>0) {
					downloaded=localVars[0];
					if (err__main_mnuupdaterecons_click==1) {
						err__main_mnuupdaterecons_click=0;
						__main_labupdate.Text=("Failed");
						MessageBox.Show("Connection error or device is offline."," Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
						__main_panupdate.Visible=false;
						return "";
					}
				}
				// From here on a failure is handled by the retry path; failures before this point
				// go to ShowError.
				localError=1;
				__main_panupdate.Visible=true;
				__main_labupdate.Text=("Connecting...");
				// DoEvents lets the label repaint before the thread sleeps for a second, which
				// keeps the UI blocked for that time.
				Application.DoEvents();
				System.Threading.Thread.Sleep(1000);
				htControls.Remove("__main_response");
				__main_response=new HTTP.WebResponse() ;
				htControls.Add("__main_response",__main_response);
				if(CEnhancedObject.htObjectNames.Contains(__main_response)==false){CEnhancedObject.htObjectNames.Add(__main_response,"__main_response");}
				htControls.Remove("__main_request");
				__main_request=new HTTP.WebRequest("http://www.torvetro.com/objects/recons.csv") ;
				htControls.Add("__main_request",__main_request);
				if(CEnhancedObject.htObjectNames.Contains(__main_request)==false){CEnhancedObject.htObjectNames.Add(__main_request,"__main_request");}
				__main_response.Value=__main_request.GetResponse() ;
				downloaded=__main_response.GetString() ;
				__main_response.Close();
				// Each "\n" becomes "\r\n". The next line then drops the last two characters, so
				// "a,b\n" becomes "a,b\r\n" and then "a,b", and WriteLine adds the final break.
				// Text shorter than two characters makes the length negative and fails into the
				// retry path.
				downloaded=downloaded.Replace("\n","\r\n") ;
				downloaded=Other.SubString(downloaded,0,(int)(downloaded.Length-2)) ;
				__main_labupdate.Text=("Saving data...");
				Application.DoEvents();
				System.Threading.Thread.Sleep(1000);
				// The second argument of Path.Combine is already a rooted path built from b4pdir,
				// so Combine returns it unchanged. false means the file is overwritten rather than
				// appended to.
				htStreams.Add("_main_c1",new CStreamWriter(Path.Combine(b4pdir,b4pdir+"\\recons.csv"),(false),System.Text.Encoding.UTF8)) ;
				CStreamWriter writer=((CStreamWriter)htStreams["_main_c1"]);
				writer.WriteLine(downloaded) ;
				if (htStreams.Contains("_main_c1")!=false)
				{
				((IStream)htStreams["_main_c1"]).Close();
				htStreams.Remove("_main_c1");
				System.GC.Collect();
				}
				__main_labupdate.Text=("Updating Kinuchu");
				Application.DoEvents();
				System.Threading.Thread.Sleep(1000);
				// Loading shows the old cursor row; the cursor is then set to 0 and the first row
				// is shown.
				__main_loadrecondatabase();
				var__main_cur_row=("0");
				__main_showrow();
				__main_labupdate.Text=("Update complete");
				Application.DoEvents();
				System.Threading.Thread.Sleep(1000);
				__main_panupdate.Visible=false;
				functionReturnValue="";
			} catch ( Exception e ) {
				// The writer handle is closed and removed, so a later save can add "_main_c1"
				// again.
				if (htStreams.Contains("_main_c1")!=false)
				{
				((IStream)htStreams["_main_c1"]).Close();
				htStreams.Remove("_main_c1");
				}
				// localError is 1 only once the panel step has begun. The exception and the
				// downloaded text are saved, the marker is set, and the routine calls itself,
				// which takes the early branch above.
				if (localError>0) { 
					lastError=e;
					err__main_mnuupdaterecons_click=localError;
					localVars=new String[]{downloaded};
					return __main_mnuupdaterecons_click();
				}
				ShowError(e, "__main_mnuupdaterecons_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Reads the stored "Owner" value and compares it with var__main_honyaku through
		/// RCompareEqual. A match disables the registration menu; anything else starts the
		/// 60-second reminder timer.
		/// </summary>
		string __main_registration(){
			String returnValue="";
			try{
				if(RCompareEqual(this.Other.GetStringFromObject(__main_reg.GetValue(var__main_regkey,("Owner"))),var__main_honyaku)!=false){
				 __main_mnuregister.Enabled = false;
				}
				else
				{
				 __main_timerreg.Enabled = true;
				}
				 returnValue= "";
			}catch(Exception error){
				ShowError(error, "__main_registration");
				returnValue= "";
			}
			return returnValue;
		}
		/// <summary>
		/// Brings the main form back from the notify icon, which only the cPPC branch of
		/// __main_app_start creates.
		/// </summary>
		private string __main_ni_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_frmmain.show();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_ni_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Keeps about three significant figures by giving smaller values more decimals. 0.004567
		/// falls in the &lt; 0.01 case and rounds to 5 places, giving 0.00457; 23.456 rounds to 1
		/// place, giving 23.5. Values of 1000 or more return "". Zero and any negative value land
		/// in the first case, with 9 decimals.
		/// </summary>
		private string __main_roundvalue (string var__main_para){
			string functionReturnValue="";
			//B4pCode
			try {
				double value=(var__main_para==""?0d:double.Parse(var__main_para,cul));
				if (value<.000001)
				{
				functionReturnValue= (Math.Round(value,9)).ToString(cul);
				}
				else if (value<.00001)
				{
				functionReturnValue= (Math.Round(value,8)).ToString(cul);
				}
				else if (value<.0001)
				{
				functionReturnValue= (Math.Round(value,7)).ToString(cul);
				}
				else if (value<.001)
				{
				functionReturnValue= (Math.Round(value,6)).ToString(cul);
				}
				else if (value<.01)
				{
				functionReturnValue= (Math.Round(value,5)).ToString(cul);
				}
				else if (value<.1)
				{
				functionReturnValue= (Math.Round(value,4)).ToString(cul);
				}
				else if (value<1)
				{
				functionReturnValue= (Math.Round(value,3)).ToString(cul);
				}
				else if (value<10)
				{
				functionReturnValue= (Math.Round(value,2)).ToString(cul);
				}
				else if (value<100)
				{
				functionReturnValue= (Math.Round(value,1)).ToString(cul);
				}
				else if (value<1000)
				{
				functionReturnValue= (Math.Round(value,0)).ToString(cul);
				}
				else
				{
				functionReturnValue="";
				}
			} catch ( Exception e ) {
				ShowError(e, "__main_roundvalue");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// The timer is off while the modal reminder is open, so no second tick can stack another
		/// box. It is re-enabled once the box is closed.
		/// </summary>
		private string __main_timerreg_tick (){
			string functionReturnValue="";
			//B4pCode
			try {
				 __main_timerreg.Enabled=(Boolean.Parse(("false").ToLower(cul)));
				 ((int)MessageBox.Show("Please register Kinuchu.\r\nhttp://www.torvetro.com/pocket/kinuchu.html"," Unregistered Software",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1)).ToString(cul) ;
				 __main_timerreg.Enabled=(Boolean.Parse(("true").ToLower(cul)));
				 functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_timerreg_tick");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Maps the first letter of the spectral text to a fixed temperature string: "M5.5V" gives
		/// "3000", and letters outside the list give "".
		/// </summary>
		private string __main_gettemperature (string var__main_s){
			string functionReturnValue="";
			//B4pCode
			try {
				switch(Other.SubString( var__main_s,0,1)){
					case "W":
					functionReturnValue= "50000";
					break;
					case "O":
					functionReturnValue= "30000";
					break;
					case "B":
					functionReturnValue= "20000";
					break;
					case "A":
					functionReturnValue= "10000";
					break;
					case "F":
					functionReturnValue= "7000";
					break;
					case "G":
					functionReturnValue= "5500";
					break;
					case "K":
					functionReturnValue= "4000";
					break;
					case "M":
					functionReturnValue= "3000";
					break;
					default:
					functionReturnValue="";
					break;
				}
			} catch ( Exception e ) {
				ShowError(e, "__main_gettemperature");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Draws axes at left 20 and bottom 220, then reference lines, captions and the speed curve
		/// over the whole route. Each point at distance d uses h = d/2, t = sqrt(h² + 2h/a) and v =
		/// a·t / sqrt(1 + (a·t)²), which stays below 1, and is plotted at y = bottom − 90·v. The
		/// reference lines at 91, 68, 45 and 23 pixels above the axis therefore sit near v = 1,
		/// 0.75, 0.5 and 0.25.
		/// </summary>
		private string __main_plotspeedcurve (string var__main_gg){
			string functionReturnValue="";
			//B4pCode
			try {
				string left=((20).ToString(cul));
				string bottom=((220).ToString(cul));
				__main_frmtravel.line(__main_frmtravel.graphics,0,120,240,250,System.Drawing.Color.FromArgb(-16777216),true,true);
				__main_frmtravel.drawString(__main_frmtravel.graphics,("V"),8,(int)((Double.Parse(left,cul))-5),(int)((Double.Parse(bottom,cul))-108),400,400,System.Drawing.Color.FromArgb(-1));
				__main_frmtravel.drawString(__main_frmtravel.graphics,("Speed of light"),7,(int)((Double.Parse(left,cul))+145),(int)((Double.Parse(bottom,cul))-105),400,400,System.Drawing.Color.FromArgb(-1));
				__main_frmtravel.line(__main_frmtravel.graphics,(int)(Double.Parse(left,cul)),(int)(Double.Parse(bottom,cul)),(int)(Double.Parse(left,cul)),(int)((Double.Parse(bottom,cul))-95),System.Drawing.Color.FromArgb(-1),false,false);
				__main_frmtravel.line(__main_frmtravel.graphics,(int)(Double.Parse(left,cul)),(int)(Double.Parse(bottom,cul)),(int)((Double.Parse(left,cul))+200),(int)(Double.Parse(bottom,cul)),System.Drawing.Color.FromArgb(-1),false,false);
				__main_frmtravel.line(__main_frmtravel.graphics,(int)((Double.Parse(left,cul))+1),(int)((Double.Parse(bottom,cul))-1),(int)((Double.Parse(left,cul))+201),(int)((Double.Parse(bottom,cul))-90),System.Drawing.Color.FromArgb(80,80,80),true,true);
				__main_frmtravel.line(__main_frmtravel.graphics,(int)(Double.Parse(left,cul)),(int)((Double.Parse(bottom,cul))-91),(int)((Double.Parse(left,cul))+200),(int)((Double.Parse(bottom,cul))-91),System.Drawing.Color.FromArgb(-256),false,false);
				__main_frmtravel.line(__main_frmtravel.graphics,(int)(Double.Parse(left,cul)),(int)((Double.Parse(bottom,cul))-68),(int)((Double.Parse(left,cul))+200),(int)((Double.Parse(bottom,cul))-68),System.Drawing.Color.FromArgb(-10496),false,false);
				__main_frmtravel.line(__main_frmtravel.graphics,(int)(Double.Parse(left,cul)),(int)((Double.Parse(bottom,cul))-45),(int)((Double.Parse(left,cul))+200),(int)((Double.Parse(bottom,cul))-45),System.Drawing.Color.FromArgb(-10496),false,false);
				__main_frmtravel.line(__main_frmtravel.graphics,(int)(Double.Parse(left,cul)),(int)((Double.Parse(bottom,cul))-23),(int)((Double.Parse(left,cul))+200),(int)((Double.Parse(bottom,cul))-23),System.Drawing.Color.FromArgb(-10496),false,false);
				__main_frmtravel.drawString(__main_frmtravel.graphics,"Half time distance "+(Math.Round((var__main_dly==""?0d:Double.Parse(var__main_dly,cul))/2,3)).ToString(cul)+" ly",8,(int)((Double.Parse(left,cul))+35),(int)((Double.Parse(bottom,cul))+3),400,400,System.Drawing.Color.FromArgb(-1));
				__main_frmtravel.drawString(__main_frmtravel.graphics,("D"),8,(int)((Double.Parse(left,cul))+193),(int)((Double.Parse(bottom,cul))+3),400,400,System.Drawing.Color.FromArgb(-1));
				// Pixels per distance unit. The curve spans 200 pixels, so a distance of 4.25
				// gives about 47.06.
				string scale=((200/(var__main_dly==""?0d:Double.Parse(var__main_dly,cul))).ToString(cul));
				string lastX=(((Double.Parse(left,cul))+1).ToString(cul));
				string lastY=(bottom);
				string acceleration=((1.03137420835317)*(var__main_gg==""?0d:double.Parse(var__main_gg,cul))).ToString(cul) ;
				// The step is one hundredth of the distance, and the loop starts at that step,
				// giving about 100 segments. The first segment starts from (21, 220).
				var__main_i=(((var__main_dly==""?0d:Double.Parse(var__main_dly,cul))/100).ToString(cul));
				double step=(var__main_dly==""?0d:Double.Parse(var__main_dly,cul))/100;
				double limit=(var__main_dly==""?0d:Double.Parse(var__main_dly,cul));
				// The loop keeps its position in var__main_i as text and re-parses it on each
				// pass. The step > 0 test picks the comparison for a descending range.
				for(double position=Double.Parse(var__main_i,cul);step>0?position<=limit:position>=limit;position=Double.Parse(var__main_i,cul)+step,var__main_i=position.ToString(cul)){
					string half=((double.Parse(var__main_i,cul))/2).ToString(cul) ;
					string speed=((Math.Sqrt((double.Parse(half,cul))*(double.Parse(half,cul))+2*(double.Parse(half,cul))/(double.Parse(acceleration,cul))))).ToString(cul) ;
					// Example with a ≈ 1.0314: at d = 0.0425, h = 0.02125, t ≈ 0.2041, v ≈ 0.206
					// and y ≈ 201. At d = 4.25, v ≈ 0.9496 and y ≈ 134, the last point at x ≈ 220.
					speed=(((double.Parse(acceleration,cul))*(double.Parse(speed,cul))/(Math.Sqrt(1+(double.Parse(acceleration,cul))*(double.Parse(speed,cul))*((double.Parse(acceleration,cul))*(double.Parse(speed,cul))))))).ToString(cul) ;
					string newX=((Double.Parse(left,cul))+(double.Parse(var__main_i,cul))*(double.Parse(scale,cul))).ToString(cul) ;
					string newY=((Double.Parse(bottom,cul))-(double.Parse(speed,cul))*90).ToString(cul) ;
					// Each segment joins the previous point to the new one; lastX and lastY carry
					// the point between passes.
					__main_frmtravel.line(__main_frmtravel.graphics,(int)(Double.Parse(lastX,cul)),(int)(Double.Parse(lastY,cul)),(int)(Double.Parse(newX,cul)),(int)(Double.Parse(newY,cul)),System.Drawing.Color.FromArgb(-16711681),false,false);
					lastX=(newX);
					lastY=(newY);
				}
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_plotspeedcurve");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Same shape as the difference used in __main_traveltime: half the difference between the
		/// constant-times-DDouble products for x and for −x.
		/// </summary>
		private string __main_sinh (string var__main_x){
			string functionReturnValue="";
			//B4pCode
			try {
				functionReturnValue=((2.71828182845905*new DDouble(var__main_x==""?0d:double.Parse(var__main_x,cul))-2.71828182845905*new DDouble(0-(var__main_x==""?0d:double.Parse(var__main_x,cul))))/2).ToString(cul);
			} catch ( Exception e ) {
				ShowError(e, "__main_sinh");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Calls the hardware object's today-screen function. The desktop branch of
		/// __main_app_start disables this menu.
		/// </summary>
		private string __main_mnuminimize_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				 __main_hard.ShowTodayScreen();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_mnuminimize_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Draws a proper-motion arrow from the centre (120,135) at 9 pixels per unit of motion, at
		/// the stored angle in degrees divided by var__main_rad. Using −sin for x and −cos for y
		/// makes 0° point up and 90° point left, since screen y grows downward. For 3.85 at 281.5°:
		/// endX ≈ 120 + 0.980·34.65 ≈ 153.9 and endY ≈ 135 − 0.199·34.65 ≈ 128.1.
		/// </summary>
		private string __main_mnumotion_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				string scale=((9).ToString(cul));
				string endX=((120-Math.Sin((var__main_pmang==""?0d:double.Parse(var__main_pmang,cul))/(var__main_rad==""?0d:double.Parse(var__main_rad,cul)))*(double.Parse(scale,cul))*(var__main_pm==""?0d:double.Parse(var__main_pm,cul))).ToString(cul));
				string endY=((135-Math.Cos((var__main_pmang==""?0d:double.Parse(var__main_pmang,cul))/(var__main_rad==""?0d:double.Parse(var__main_rad,cul)))*(double.Parse(scale,cul))*(var__main_pm==""?0d:double.Parse(var__main_pm,cul))).ToString(cul));
				__main_frmmotion.drawImage(__main_frmmotion.graphics,Other.GetBitmapFromString(("grid.gif")),0,5,240,275) ;
				__main_frmmotion.line(__main_frmmotion.graphics,120,135,(int)(Double.Parse(endX,cul)),(int)(Double.Parse(endY,cul)),System.Drawing.Color.FromArgb(unchecked((int)-23040)),false,false);
				 __main_frmmotion.circle(__main_frmmotion.graphics,120,135,2,System.Drawing.Color.FromArgb(unchecked((int)-10496)),true);
				 __main_frmmotion.drawString(__main_frmmotion.graphics,"Vt: "+(Math.Round((var__main_tvv==""?0d:double.Parse(var__main_tvv,cul)),2)).ToString(cul)+"km/s",8,3,240,400,400,System.Drawing.Color.FromArgb(-1));
				// var__main_pmly was rounded to three decimals by __main_getdata, so it is printed
				// as stored.
				__main_frmmotion.drawString(__main_frmmotion.graphics,"Move: "+var__main_pmly+"AU",8,150,240,400,400,System.Drawing.Color.FromArgb(-1));
				__main_frmmotion.drawString(__main_frmmotion.graphics,"Proper motion: "+var__main_pm+'"'+"/y, angle: "+var__main_pmang+'°',8,3,252,400,400,System.Drawing.Color.FromArgb(-1));
				__main_labmotion.Text=("Motion of "+var__main_desig) ;
				__main_frmmotion.show();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_mnumotion_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Receives the new index and its item text. var__main_acc decides whether the curve or the
		/// figures are redrawn with that acceleration.
		/// </summary>
		private string __main_cmbg_selectionchanged (string var__main_index,string var__main_value){
			string functionReturnValue="";
			//B4pCode
			try {
				if (var__main_acc.ToLower(cul).CompareTo("true")==0)
				{
				__main_plotspeedcurve(var__main_value);
				}
				else
				{
					__main_traveltime(var__main_value);
				}
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_cmbg_selectionchanged");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Clears the old rows and accepts the change before loading, so the table holds only the
		/// new file's rows. The first column is set to 40 pixels, and columns 3 and 13 to width 0,
		/// which hides them in the grid while __main_getdata still reads column 13. The current
		/// cursor row is then shown.
		/// </summary>
		private string __main_loadrecondatabase (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_table1.dataTable.Clear();
				__main_table1.dataTable.AcceptChanges();
				// ","[0] is the comma character used as the separator.
				__main_table1.LoadCSV(var__main_datafile,(","[0]),true,true);
				__main_table1.TableStyles[0].GridColumnStyles[__main_table1.TableStyles[0].GridColumnStyles[0].MappingName].Width=40;
				__main_table1.TableStyles[0].GridColumnStyles[__main_table1.TableStyles[0].GridColumnStyles[3].MappingName].Width=0;
				__main_table1.TableStyles[0].GridColumnStyles[__main_table1.TableStyles[0].GridColumnStyles[13].MappingName].Width=0;
				__main_showrow();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_loadrecondatabase");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Moves the table to the top and makes it 247 pixels tall, covering the detail text boxes;
		/// __main_buttcontract_click undoes this.
		/// </summary>
		private string __main_buttexpand_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_table1.Top=0;
				__main_table1.Height=247;
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_buttexpand_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Builds the placemark path gsky\&lt;designation&gt;.kml under b4pdir. GetFullPath
		/// resolves ".." parts, and the prefix check with a trailing separator requires the result
		/// to lie inside the gsky folder. With b4pdir C:\app, "AB 12" gives C:\app\gsky\AB 12.kml,
		/// while "..\x" resolves to C:\app\x.kml and throws. The separator also keeps a sibling
		/// folder such as C:\app\gsky2 from matching.
		/// </summary>
		private string __main_gskyfile(string var__main_name){
			string folder=Path.GetFullPath(Path.Combine(b4pdir,"gsky"));
			string file=Path.GetFullPath(Path.Combine(folder,var__main_name+".kml"));
			if (!file.StartsWith(folder.TrimEnd(Path.DirectorySeparatorChar)+Path.DirectorySeparatorChar,StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("Invalid star designation for a file name: "+var__main_name);
			}
			return file;
		}
		/// <summary>
		/// Writes a KML document for the current row or, when var__main_all is "1", for every row
		/// of the view. The header is written with the writer in overwrite mode; the handle is then
		/// closed and reopened in append mode for the placemarks and closing tags. The main form is
		/// disabled throughout and re-enabled both on success and in the catch.
		/// </summary>
		string __main_generategsky(string var__main_all){
			String returnValue="";
			// Declared outside the try so the catch can restore the cursor.
			string savedRow="";
			try{
				string kml="";
				string firstRow="";
				string lastRow="";
				// The main form is disabled so the user cannot move the cursor while the loop
				// changes it; the DoEvents calls in the loop would otherwise let clicks through.
				__main_frmmain.Enabled=false;
				// Index of the last view row; it is also the divisor for the progress bar width.
				string lastIndex=((__main_table1.dataTable.DefaultView.Count-1).ToString(cul));
				kml=(kml+("<?xml version="+'"'+"1.0"+'"'+" encoding="+'"'+"UTF-8"+'"'+"?>"+"\r\n"));
				kml=(kml+("<kml xmlns="+'"'+"http://earth.google.com/kml/2.2"+'"'+" hint="+'"'+"target=sky"+'"'+">"+"\r\n"));
				kml+=("<Document>"+"\r\n");
				kml+=("\t<name>torvetro kinuchu</name>"+"\r\n");
				kml=(kml+("\t<StyleMap id="+'"'+"471"+'"'+">"+"\r\n"));
				kml+=("\t\t<Pair>"+"\r\n");
				kml+=("\t\t\t<key>normal</key>"+"\r\n");
				kml+=("\t\t\t<styleUrl>#471:default Select all (site) (normal)</styleUrl>"+"\r\n");
				kml+=("\t\t</Pair>"+"\r\n");
				kml+=("\t\t<Pair>"+"\r\n");
				kml+=("\t\t\t<key>highlight</key>"+"\r\n");
				kml+=("\t\t\t<styleUrl>#471:default Select all (site) (normal)</styleUrl>"+"\r\n");
				kml+=("\t\t</Pair>"+"\r\n");
				kml+=("\t</StyleMap>"+"\r\n");
				kml=(kml+("\t<Style id="+'"'+"471:default Select all (site) (normal)"+'"'+">"+"\r\n"));
				kml+=("\t\t<IconStyle>"+"\r\n");
				kml+=("\t\t\t<scale>1</scale>"+"\r\n");
				kml+=("\t\t\t<Icon>"+"\r\n");
				kml+=("\t\t\t\t<href>recons.png</href>"+"\r\n");
				kml+=("\t\t\t</Icon>"+"\r\n");
				kml+=("\t\t</IconStyle>"+"\r\n");
				kml+=("\t</Style>"+"\r\n");
				kml+=("\t<Folder>"+"\r\n");
				kml+=("\t\t<name>RECONS Stars</name>"+"\r\n");
				kml+=("\t\t<visibility>1</visibility>"+"\r\n");
				kml+=("\t\t<open>1</open>"+"\r\n");
				// All-rows mode writes the whole overlay to the fixed file recons.kml in the gsky
				// folder.
				if(LCompareEqual(var__main_all,("1"))){
				// The loop moves var__main_cur_row and overwrites every var__main_* field, so the
				// row is saved here and restored at the end, or when the export fails.
				savedRow=var__main_cur_row;
				// Rows 0 through lastIndex of the view.
				firstRow=(("0"));
				lastRow=(lastIndex);
				__main_prgbar.Width=0;
				__main_prgbar.Visible=true;
				// The header is written, and the handle closed and removed, before the same key is
				// added again for appending.
				htStreams.Add("_main_c1",new CStreamWriter(Path.Combine(b4pdir,"gsky\\recons.kml"),(false),System.Text.Encoding.UTF8)) ;
				((StreamWriter)htStreams["_main_c1"]).WriteLine(kml) ;
				if (htStreams.Contains("_main_c1")!=false)
				{
				((IStream)htStreams["_main_c1"]).Close();
				htStreams.Remove("_main_c1");
				System.GC.Collect();
				}
				// true reopens the same file for appending, so the header written above stays at
				// its start.
				htStreams.Add("_main_c1",new CStreamWriter(Path.Combine(b4pdir,"gsky\\recons.kml"),(true),System.Text.Encoding.UTF8)) ;
				}else{
				// Single mode: the first and last rows are both the cursor row.
				firstRow=(var__main_cur_row);
				lastRow=(var__main_cur_row);
				// Only this branch goes through __main_gskyfile, because here the file name comes
				// from the designation text.
				htStreams.Add("_main_c1",new CStreamWriter(__main_gskyfile(var__main_desig),(false),System.Text.Encoding.UTF8)) ;
				((StreamWriter)htStreams["_main_c1"]).WriteLine(kml) ;
				if (htStreams.Contains("_main_c1")!=false)
				{
				((IStream)htStreams["_main_c1"]).Close();
				htStreams.Remove("_main_c1");
				System.GC.Collect();
				}
				htStreams.Add("_main_c1",new CStreamWriter(__main_gskyfile(var__main_desig),(true),System.Text.Encoding.UTF8)) ;
				}
				var__main_cur_row=firstRow;
				double lastPosition=(lastRow==""?0d:Double.Parse(lastRow,cul));
				// The loop moves var__main_cur_row itself and calls __main_getdata on each pass.
				// For a single row it breaks before the increment, so the cursor keeps its value
				// and the placemark stays in kml for the final write.
				for(double position=Double.Parse(var__main_cur_row,cul);position<=lastPosition;position=Double.Parse(var__main_cur_row,cul)+1,var__main_cur_row=position.ToString(cul)){
				kml=("");
				 __main_getdata();
				// Right ascension in hours × 15 − 180 becomes the longitude: 14.4953 gives about
				// 37.43. Declination becomes the latitude.
				string longitude=((Double.Parse(__main_sexagesimal2decimal(var__main_ra,("1")),cul)*15-180)).ToString(cul) ;
				string latitude=__main_sexagesimal2decimal(var__main_de,("2")) ;
				// With 50 rows, lastIndex 49 and row 24 give 240/49 × 24 ≈ 117.6, cast to 117
				// pixels.
				__main_prgbar.Width=(int)((240/(lastIndex==""?0d:Double.Parse(lastIndex,cul))*(var__main_cur_row==""?0d:Double.Parse(var__main_cur_row,cul))));
				// DoEvents lets the progress bar repaint between rows.
				Application.DoEvents();
				kml+=("\t\t<Placemark>"+"\r\n");
				kml=(kml+("\t    <name>"+var__main_desig+"</name>"+"\r\n"));
				kml=(kml+("\t\t   <description><![CDATA[<font face="+'"'+"verdana"+'"'+">"+"\r\n"));
				kml=(kml+("Star Data<hr size="+'"'+"1"+'"'+" noshade="+'"'+"noshade"+'"'+">"+"\r\n"));
				kml=(kml+("Note: "+var__main_p_n+"<br>"+"\r\n"));
				kml=(kml+("Right ascension: "+var__main_ra+"<br>"+"\r\n"));
				kml=(kml+("Declination: "+var__main_de+"<br>"+"\r\n"));
				kml=(kml+("Spectral class: "+var__main_spk+"<br>"+"\r\n"));
				kml=(kml+("Magnitude: "+var__main_mv+"<br>"+"\r\n"));
				kml=(kml+("Abs magnitude: "+var__main_ma+"<br>"+"\r\n"));
				kml=(kml+("Sun magnitude: "+(Math.Round((var__main_m_sun==""?0d:double.Parse(var__main_m_sun,cul)),2)).ToString(cul)+"<br>"+"\r\n"));
				kml=(kml+("Luminosity: "+(__main_roundvalue(var__main_s_l))+" x Sun<br>"+"\r\n"));
				kml=(kml+("Parallaxe: "+var__main_par+'"'+"<br>"+"\r\n"));
				kml=(kml+("Distance: "+var__main_dly+" ly<br>"+"\r\n"));
				kml=(kml+("Mass: "+var__main_s_m+" x Sun<br>"+"\r\n"));
				kml=(kml+("<br><a href="+'"'+"http://www.torvetro.com/pocket/kinuchu.html"+'"'+">created with Kinuchu</a> "));
				// The unregistered marker is added while the reminder timer is enabled.
				if (__main_timerreg.Enabled==true)
				{
				kml+=("UNREGISTERED");
				}
				kml=(kml+("<br />Data: <a href="+'"'+"http://www.chara.gsu.edu/RECONS/"+'"'+">RECONS</a><br>"+"\r\n"));
				kml+=("\t\t</font>]]></description>"+"\r\n");
				kml+=("\t\t\t<visibility>1</visibility>"+"\r\n");
				kml+=("\t\t\t<LookAt>"+"\r\n");
				kml=(kml+("\t\t\t\t<longitude>"+longitude+"</longitude>"+"\r\n"));
				kml=(kml+("\t\t\t\t<latitude>"+latitude+"</latitude>"+"\r\n"));
				kml+=("\t\t\t\t<altitude>500000</altitude>"+"\r\n");
				kml+=("\t\t\t\t<range>500000</range>"+"\r\n");
				kml+=("\t\t\t\t<tilt>0</tilt>"+"\r\n");
				kml+=("\t\t\t\t<heading>0</heading>"+"\r\n");
				kml+=("\t\t\t\t<altitudeMode>absolute</altitudeMode>"+"\r\n");
				kml+=("\t\t\t</LookAt>"+"\r\n");
				kml+=("\t\t\t<styleUrl>#471</styleUrl>"+"\r\n");
				kml+=("\t\t\t<Point>"+"\r\n");
				kml=(kml+("\t\t\t\t<coordinates>"+longitude+","+latitude+",0</coordinates>"+"\r\n"));
				kml+=("\t\t\t</Point>"+"\r\n");
				kml+=("\t\t</Placemark>"+"\r\n");
				// In single mode the loop stops here, leaving the placemark in kml. In all-rows
				// mode each placemark is written as soon as it is built.
				if(!LCompareEqual(var__main_all,("1"))){
				break;
				}
				((StreamWriter)htStreams["_main_c1"]).WriteLine(kml) ;
				}
				// In all-rows mode every placemark is already written, so kml is emptied and only
				// the closing tags follow. In single mode the closing tags are appended to the
				// placemark.
				if (LCompareEqual(var__main_all,("1")))
				{
				kml="";
				}
				kml+=("\t</Folder>"+"\r\n");
				kml+=("</Document>"+"\r\n");
				kml+=("</kml>"+"\r\n");
				((StreamWriter)htStreams["_main_c1"]).WriteLine(kml) ;
				if (htStreams.Contains("_main_c1")!=false)
				{
				((IStream)htStreams["_main_c1"]).Close();
				htStreams.Remove("_main_c1");
				System.GC.Collect();
				}
				// The loop left the fields at the last row and the cursor one past it, so the
				// saved cursor is restored and its fields refilled.
				if (LCompareEqual(var__main_all,("1")))
				{
				var__main_cur_row=savedRow;
				 __main_getdata();
				MessageBox.Show("Google Sky overlay saved for all stars."," Kinuchu",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				}
				else
				{
					MessageBox.Show("Google Sky KML file saved for "+var__main_desig+"."," Kinuchu",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				}
				__main_prgbar.Visible=false;
				__main_prgbar.Width=0;
				__main_frmmain.Enabled=true;
				returnValue= "";
			}catch(Exception error ){
				if (htStreams.Contains("_main_c1")!=false)
				{
				((IStream)htStreams["_main_c1"]).Close();
				htStreams.Remove("_main_c1");
				}
				// On failure the same restore runs, so later views show the row the user had
				// selected.
				if (LCompareEqual(var__main_all,("1")))
				{
				var__main_cur_row=savedRow;
				 __main_getdata();
				}
				__main_frmmain.Enabled=true;
				 ShowError(error, "__main_generategsky");
				 returnValue= "";
			}
			return returnValue;
		}
		/// <summary>
		/// Probes for a close-up image by designation, trying .jpg, .gif and .png in that order.
		/// Each later match overwrites the earlier one, so .png wins when several exist. With none,
		/// the routine returns without showing anything.
		/// </summary>
		private string __main_buttchart_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				string jpgFile=("closeups\\"+var__main_desig+".jpg");
				string gifFile=("closeups\\"+var__main_desig+".gif");
				string pngFile=("closeups\\"+var__main_desig+".png");
				string imageFile="";
				if (File.Exists(System.IO.Path.Combine(b4pdir , jpgFile)))
				{
				imageFile=(jpgFile);
				}
				if (File.Exists(System.IO.Path.Combine(b4pdir , gifFile)))
				{
				imageFile=(gifFile);
				}
				if (File.Exists(System.IO.Path.Combine(b4pdir , pngFile)))
				{
				imageFile=(pngFile);
				}
				if (imageFile=="")
				{
				return "";
				}
				__main_frmcloseup.line(__main_frmcloseup.graphics,0,0,240,270,System.Drawing.Color.FromArgb(-16777216),true,true);
				__main_frmcloseup.drawImage(__main_frmcloseup.graphics,Other.GetBitmapFromString((imageFile)),0,20,240,240) ;
				__main_frmcloseup.drawString(__main_frmcloseup.graphics,var__main_desig,9,3,2,400,400,System.Drawing.Color.FromArgb(-1));
				__main_frmcloseup.drawString(__main_frmcloseup.graphics,var__main_p_n,9,3,243,400,400,System.Drawing.Color.FromArgb(-1));
				__main_frmcloseup.show();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_buttchart_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Same as the descending sort, but in ascending order.
		/// </summary>
		private string __main_buttsortasc_click (){
			string functionReturnValue="";
			//B4pCode
			try {
				__main_table1.dataTable.DefaultView.Sort=__main_table1.TableStyles[0].GridColumnStyles[__main_table1.CurrentCell.ColumnNumber].MappingName+" ASC";
				var__main_cur_row=("0");
				__main_showrow();
				functionReturnValue="";
			} catch ( Exception e ) {
				ShowError(e, "__main_buttsortasc_click");
				functionReturnValue="";
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Registers the 44 routines by name, then builds each form and control. Most controls
		/// follow one pattern: construct with this, set a name matching the htControls key, set
		/// geometry, colours and font, call AddEvents (labels do not), add to the parent's Controls
		/// and register in htControls. Menus are attached by parent name through AddToObject
		/// instead. Because htControls.Add throws on duplicates, this must run only once.
		/// </summary>
		private void initialize() {
			htSubs.Add("__main_buttsortasc_click",new del0(__main_buttsortasc_click));
			htSubs.Add("__main_buttchart_click",new del0(__main_buttchart_click));
			htSubs.Add("__main_generategsky",new del1(__main_generategsky));
			htSubs.Add("__main_buttexpand_click",new del0(__main_buttexpand_click));
			htSubs.Add("__main_loadrecondatabase",new del0(__main_loadrecondatabase));
			htSubs.Add("__main_cmbg_selectionchanged",new del2(__main_cmbg_selectionchanged));
			htSubs.Add("__main_mnumotion_click",new del0(__main_mnumotion_click));
			htSubs.Add("__main_mnuminimize_click",new del0(__main_mnuminimize_click));
			htSubs.Add("__main_sinh",new del1(__main_sinh));
			htSubs.Add("__main_plotspeedcurve",new del1(__main_plotspeedcurve));
			htSubs.Add("__main_gettemperature",new del1(__main_gettemperature));
			htSubs.Add("__main_timerreg_tick",new del0(__main_timerreg_tick));
			htSubs.Add("__main_roundvalue",new del1(__main_roundvalue));
			htSubs.Add("__main_ni_click",new del0(__main_ni_click));
			htSubs.Add("__main_registration",new del0(__main_registration));
			htSubs.Add("__main_mnuupdaterecons_click",new del0(__main_mnuupdaterecons_click));
			htSubs.Add("__main_buttsortdesc_click",new del0(__main_buttsortdesc_click));
			htSubs.Add("__main_buttcontract_click",new del0(__main_buttcontract_click));
			htSubs.Add("__main_mnusavegskyoverlay_click",new del0(__main_mnusavegskyoverlay_click));
			htSubs.Add("__main_registerpath",new del0(__main_registerpath));
			htSubs.Add("__main_mnusavegskyplacemark_click",new del0(__main_mnusavegskyplacemark_click));
			htSubs.Add("__main_buttdata_click",new del0(__main_buttdata_click));
			htSubs.Add("__main_exp",new del1(__main_exp));
			htSubs.Add("__main_mnuprev_click",new del0(__main_mnuprev_click));
			htSubs.Add("__main_frmmain_close",new del0(__main_frmmain_close));
			htSubs.Add("__main_traveltime",new del1(__main_traveltime));
			htSubs.Add("__main_readimages",new del0(__main_readimages));
			htSubs.Add("__main_mnuabout_click",new del0(__main_mnuabout_click));
			htSubs.Add("__main_exitprogram",new del0(__main_exitprogram));
			htSubs.Add("__main_mnudss_click",new del0(__main_mnudss_click));
			htSubs.Add("__main_mnuregister_click",new del0(__main_mnuregister_click));
			htSubs.Add("__main_mnuexit_click",new del0(__main_mnuexit_click));
			htSubs.Add("__main_mnubacklight_click",new del0(__main_mnubacklight_click));
			htSubs.Add("__main_showrow",new del0(__main_showrow));
			htSubs.Add("__main_showrecord",new del0(__main_showrecord));
			htSubs.Add("__main_butttime_click",new del0(__main_butttime_click));
			htSubs.Add("__main_table1_selectionchanged",new del2(__main_table1_selectionchanged));
			htSubs.Add("__main_sexagesimal2decimal",new del2(__main_sexagesimal2decimal));
			htSubs.Add("__main_mnunext_click",new del0(__main_mnunext_click));
			htSubs.Add("__main_buttupdate_click",new del0(__main_buttupdate_click));
			htSubs.Add("__main_mnutravel_click",new del0(__main_mnutravel_click));
			htSubs.Add("__main_app_start",new del0(__main_app_start));
			htSubs.Add("__main_buttacelleration_click",new del0(__main_buttacelleration_click));
			htSubs.Add("__main_getdata",new del0(__main_getdata));
			screenX = 238;
			screenY = 268;
			icon = "recons.ico";
			__main_frmhtml=new CEnhancedForm(this);
			__main_frmhtml.name="__main_frmhtml";
			__main_frmhtml.Text="Kinuchu";
			__main_frmhtml.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-2302756));
			// The background is painted into the form's graphics surface at creation, so the
			// drawing routines start from that colour.
			__main_frmhtml.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_frmhtml.BackColor),0,0,__main_frmhtml.Width,__main_frmhtml.Height);
			__main_frmhtml.AddEvents();
			htControls.Add("__main_frmhtml",__main_frmhtml);
			__main_frmcloseup=new CEnhancedForm(this);
			__main_frmcloseup.name="__main_frmcloseup";
			__main_frmcloseup.Text="Kinuchu";
			__main_frmcloseup.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-11534336));
			__main_frmcloseup.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_frmcloseup.BackColor),0,0,__main_frmcloseup.Width,__main_frmcloseup.Height);
			__main_frmcloseup.AddEvents();
			htControls.Add("__main_frmcloseup",__main_frmcloseup);
			__main_frmtravel=new CEnhancedForm(this);
			__main_frmtravel.name="__main_frmtravel";
			__main_frmtravel.Text="Kinuchu";
			__main_frmtravel.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-16777216));
			__main_frmtravel.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_frmtravel.BackColor),0,0,__main_frmtravel.Width,__main_frmtravel.Height);
			__main_frmtravel.AddEvents();
			htControls.Add("__main_frmtravel",__main_frmtravel);
			__main_labtravel=new CEnhancedImageButton(this);
			__main_labtravel.name="__main_labtravel";
			__main_labtravel.Left=0;
			__main_labtravel.Top=0;
			__main_labtravel.Width=242;
			__main_labtravel.Height=20;
			__main_labtravel.Text="";
			__main_labtravel.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_labtravel.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_labtravel.imageMode="cStretchImage";
			__main_labtravel.Transparent=false;
			__main_labtravel.Enabled=false;
			__main_labtravel.Visible=true;
			// Bitmaps set here come from embedded resources named "b4p.*". Images drawn at run
			// time are fetched by plain names through GetBitmapFromString.
			__main_labtravel.MyBitmap=Other.GetBitmapFromResource("b4p.black.gif");
			__main_labtravel.Font=new System.Drawing.Font(__main_labtravel.Font .Name, (float)9, __main_labtravel.Font .Style);
			__main_labtravel.AddEvents();
			__main_frmtravel.Controls.Add(__main_labtravel);
			htControls.Add("__main_labtravel",__main_labtravel);
			__main_butttime=new CEnhancedImageButton(this);
			__main_butttime.name="__main_butttime";
			__main_butttime.Left=0;
			__main_butttime.Top=248;
			__main_butttime.Width=70;
			__main_butttime.Height=20;
			__main_butttime.Text="Time";
			__main_butttime.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-2830136));
			__main_butttime.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-32768));
			__main_butttime.imageMode="cStretchImage";
			__main_butttime.Transparent=false;
			__main_butttime.Enabled=true;
			__main_butttime.Visible=true;
			__main_butttime.MyBitmap=Other.GetBitmapFromResource("b4p.black.gif");
			__main_butttime.Font=new System.Drawing.Font(__main_butttime.Font .Name, (float)9, __main_butttime.Font .Style);
			__main_butttime.AddEvents();
			__main_frmtravel.Controls.Add(__main_butttime);
			htControls.Add("__main_butttime",__main_butttime);
			__main_buttacelleration=new CEnhancedImageButton(this);
			__main_buttacelleration.name="__main_buttacelleration";
			__main_buttacelleration.Left=70;
			__main_buttacelleration.Top=248;
			__main_buttacelleration.Width=120;
			__main_buttacelleration.Height=20;
			__main_buttacelleration.Text="Acelleration [g]";
			__main_buttacelleration.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-2830136));
			__main_buttacelleration.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-32768));
			__main_buttacelleration.imageMode="cStretchImage";
			__main_buttacelleration.Transparent=false;
			__main_buttacelleration.Enabled=true;
			__main_buttacelleration.Visible=true;
			__main_buttacelleration.MyBitmap=Other.GetBitmapFromResource("b4p.black.gif");
			__main_buttacelleration.Font=new System.Drawing.Font(__main_buttacelleration.Font .Name, (float)9, __main_buttacelleration.Font .Style);
			__main_buttacelleration.AddEvents();
			__main_frmtravel.Controls.Add(__main_buttacelleration);
			htControls.Add("__main_buttacelleration",__main_buttacelleration);
			__main_cmbg=new CEnhancedCombo(this);
			__main_cmbg.name="__main_cmbg";
			__main_cmbg.Left=190;
			__main_cmbg.Top=248;
			__main_cmbg.Width=50;
			__main_cmbg.Height=22;
			__main_cmbg.Text="";
			__main_cmbg.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-4144960));
			__main_cmbg.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-16777216));
			__main_cmbg.Enabled=true;
			__main_cmbg.Visible=true;
			__main_cmbg.Font=new System.Drawing.Font(__main_cmbg.Font .Name, (float)9, __main_cmbg.Font .Style);
			// Acceleration choices in g. Index 1 is "1", the value __main_mnutravel_click selects.
			// The item text is parsed with cul, so it must use '.'.
			__main_cmbg.Items.Add("0.5");
			__main_cmbg.Items.Add("1");
			__main_cmbg.Items.Add("1.5");
			__main_cmbg.Items.Add("2");
			__main_cmbg.Items.Add("2.5");
			__main_cmbg.Items.Add("3");
			__main_frmtravel.Controls.Add(__main_cmbg);
			htControls.Add("__main_cmbg",__main_cmbg);
			__main_cmbg.AddEvents();
			__main_frmmotion=new CEnhancedForm(this);
			__main_frmmotion.name="__main_frmmotion";
			__main_frmmotion.Text="Kinuchu";
			__main_frmmotion.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-2302756));
			__main_frmmotion.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_frmmotion.BackColor),0,0,__main_frmmotion.Width,__main_frmmotion.Height);
			__main_frmmotion.AddEvents();
			htControls.Add("__main_frmmotion",__main_frmmotion);
			__main_labmotion=new CEnhancedImageButton(this);
			__main_labmotion.name="__main_labmotion";
			__main_labmotion.Left=0;
			__main_labmotion.Top=0;
			__main_labmotion.Width=242;
			__main_labmotion.Height=20;
			__main_labmotion.Text="";
			__main_labmotion.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-16777216));
			__main_labmotion.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_labmotion.imageMode="cStretchImage";
			__main_labmotion.Transparent=false;
			__main_labmotion.Enabled=false;
			__main_labmotion.Visible=true;
			__main_labmotion.MyBitmap=Other.GetBitmapFromResource("b4p.black.gif");
			__main_labmotion.Font=new System.Drawing.Font(__main_labmotion.Font .Name, (float)9, __main_labmotion.Font .Style);
			__main_labmotion.AddEvents();
			__main_frmmotion.Controls.Add(__main_labmotion);
			htControls.Add("__main_labmotion",__main_labmotion);
			__main_frmdetails=new CEnhancedForm(this);
			__main_frmdetails.name="__main_frmdetails";
			__main_frmdetails.Text="Kinuchu";
			__main_frmdetails.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-11534336));
			__main_frmdetails.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_frmdetails.BackColor),0,0,__main_frmdetails.Width,__main_frmdetails.Height);
			__main_frmdetails.AddEvents();
			htControls.Add("__main_frmdetails",__main_frmdetails);
			__main_labalt=new CEnhancedLabel(this);
			__main_labalt.name="__main_labalt";
			__main_labalt.Left=0;
			__main_labalt.Top=20;
			__main_labalt.Width=240;
			__main_labalt.Height=20;
			__main_labalt.Text="";
			__main_labalt.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-11534336));
			__main_labalt.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_labalt.Enabled=true;
			__main_labalt.Visible=true;
			__main_labalt.Font=new System.Drawing.Font(__main_labalt.Font .Name, (float)9, __main_labalt.Font .Style);
			__main_frmdetails.Controls.Add(__main_labalt);
			htControls.Add("__main_labalt",__main_labalt);
			__main_labdetail=new CEnhancedLabel(this);
			__main_labdetail.name="__main_labdetail";
			__main_labdetail.Left=0;
			__main_labdetail.Top=0;
			__main_labdetail.Width=240;
			__main_labdetail.Height=20;
			__main_labdetail.Text="";
			__main_labdetail.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12582912));
			__main_labdetail.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_labdetail.Enabled=true;
			__main_labdetail.Visible=true;
			__main_labdetail.Font=new System.Drawing.Font(__main_labdetail.Font .Name, (float)11, __main_labdetail.Font .Style);
			__main_frmdetails.Controls.Add(__main_labdetail);
			htControls.Add("__main_labdetail",__main_labdetail);
			__main_frmabout=new CEnhancedForm(this);
			__main_frmabout.name="__main_frmabout";
			__main_frmabout.Text="Kinuchu";
			__main_frmabout.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12582912));
			__main_frmabout.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_frmabout.BackColor),0,0,__main_frmabout.Width,__main_frmabout.Height);
			__main_frmabout.AddEvents();
			htControls.Add("__main_frmabout",__main_frmabout);
			__main_lababout=new CEnhancedLabel(this);
			__main_lababout.name="__main_lababout";
			__main_lababout.Left=60;
			__main_lababout.Top=12;
			__main_lababout.Width=185;
			__main_lababout.Height=250;
			__main_lababout.Text="";
			__main_lababout.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12582912));
			__main_lababout.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_lababout.Enabled=true;
			__main_lababout.Visible=true;
			__main_lababout.Font=new System.Drawing.Font(__main_lababout.Font .Name, (float)9, __main_lababout.Font .Style);
			__main_frmabout.Controls.Add(__main_lababout);
			htControls.Add("__main_lababout",__main_lababout);
			__main_frmmain=new CEnhancedForm(this);
			__main_frmmain.name="__main_frmmain";
			__main_frmmain.Text="Kinuchu";
			__main_frmmain.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-8703695));
			__main_frmmain.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_frmmain.BackColor),0,0,__main_frmmain.Width,__main_frmmain.Height);
			__main_frmmain.AddEvents();
			htControls.Add("__main_frmmain",__main_frmmain);
			__main_mnunext=new CEnhancedImageButton(this);
			__main_mnunext.name="__main_mnunext";
			__main_mnunext.Left=220;
			__main_mnunext.Top=248;
			__main_mnunext.Width=20;
			__main_mnunext.Height=20;
			__main_mnunext.Text="";
			__main_mnunext.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-2830136));
			__main_mnunext.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-32768));
			__main_mnunext.imageMode="cNormalImage";
			__main_mnunext.Transparent=false;
			__main_mnunext.Enabled=true;
			__main_mnunext.Visible=true;
			__main_mnunext.MyBitmap=Other.GetBitmapFromResource("b4p.next.gif");
			__main_mnunext.Font=new System.Drawing.Font(__main_mnunext.Font .Name, (float)10, __main_mnunext.Font .Style);
			__main_mnunext.AddEvents();
			__main_frmmain.Controls.Add(__main_mnunext);
			htControls.Add("__main_mnunext",__main_mnunext);
			__main_buttsortdesc=new CEnhancedImageButton(this);
			__main_buttsortdesc.name="__main_buttsortdesc";
			__main_buttsortdesc.Left=209;
			__main_buttsortdesc.Top=248;
			__main_buttsortdesc.Width=11;
			__main_buttsortdesc.Height=20;
			__main_buttsortdesc.Text="";
			__main_buttsortdesc.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-2830136));
			__main_buttsortdesc.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-32768));
			__main_buttsortdesc.imageMode="cNormalImage";
			__main_buttsortdesc.Transparent=false;
			__main_buttsortdesc.Enabled=true;
			__main_buttsortdesc.Visible=true;
			__main_buttsortdesc.MyBitmap=Other.GetBitmapFromResource("b4p.za.gif");
			__main_buttsortdesc.Font=new System.Drawing.Font(__main_buttsortdesc.Font .Name, (float)10, __main_buttsortdesc.Font .Style);
			__main_buttsortdesc.AddEvents();
			__main_frmmain.Controls.Add(__main_buttsortdesc);
			htControls.Add("__main_buttsortdesc",__main_buttsortdesc);
			__main_buttcontract=new CEnhancedImageButton(this);
			__main_buttcontract.name="__main_buttcontract";
			__main_buttcontract.Left=190;
			__main_buttcontract.Top=248;
			__main_buttcontract.Width=20;
			__main_buttcontract.Height=20;
			__main_buttcontract.Text="";
			__main_buttcontract.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-2830136));
			__main_buttcontract.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-4144960));
			__main_buttcontract.imageMode="cNormalImage";
			__main_buttcontract.Transparent=false;
			__main_buttcontract.Enabled=true;
			__main_buttcontract.Visible=true;
			__main_buttcontract.MyBitmap=Other.GetBitmapFromResource("b4p.contract.gif");
			__main_buttcontract.Font=new System.Drawing.Font(__main_buttcontract.Font .Name, (float)8, __main_buttcontract.Font .Style);
			__main_buttcontract.AddEvents();
			__main_frmmain.Controls.Add(__main_buttcontract);
			htControls.Add("__main_buttcontract",__main_buttcontract);
			__main_buttdata=new CEnhancedImageButton(this);
			__main_buttdata.name="__main_buttdata";
			__main_buttdata.Left=145;
			__main_buttdata.Top=248;
			__main_buttdata.Width=45;
			__main_buttdata.Height=20;
			__main_buttdata.Text="Data";
			__main_buttdata.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-2830136));
			__main_buttdata.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-4144960));
			__main_buttdata.imageMode="cStretchImage";
			__main_buttdata.Transparent=false;
			__main_buttdata.Enabled=true;
			__main_buttdata.Visible=true;
			__main_buttdata.MyBitmap=Other.GetBitmapFromResource("b4p.black.gif");
			__main_buttdata.Font=new System.Drawing.Font(__main_buttdata.Font .Name, (float)7, __main_buttdata.Font .Style);
			__main_buttdata.AddEvents();
			__main_frmmain.Controls.Add(__main_buttdata);
			htControls.Add("__main_buttdata",__main_buttdata);
			__main_buttrecord=new CEnhancedImageButton(this);
			__main_buttrecord.name="__main_buttrecord";
			__main_buttrecord.Left=95;
			__main_buttrecord.Top=248;
			__main_buttrecord.Width=50;
			__main_buttrecord.Height=20;
			__main_buttrecord.Text="";
			__main_buttrecord.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-2830136));
			__main_buttrecord.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-4144960));
			__main_buttrecord.imageMode="cStretchImage";
			__main_buttrecord.Transparent=false;
			// Disabled because it only displays the "n/total" text set by __main_showrecord.
			__main_buttrecord.Enabled=false;
			__main_buttrecord.Visible=true;
			__main_buttrecord.MyBitmap=Other.GetBitmapFromResource("b4p.black.gif");
			__main_buttrecord.Font=new System.Drawing.Font(__main_buttrecord.Font .Name, (float)7, __main_buttrecord.Font .Style);
			__main_buttrecord.AddEvents();
			__main_frmmain.Controls.Add(__main_buttrecord);
			htControls.Add("__main_buttrecord",__main_buttrecord);
			__main_buttchart=new CEnhancedImageButton(this);
			__main_buttchart.name="__main_buttchart";
			__main_buttchart.Left=51;
			__main_buttchart.Top=248;
			__main_buttchart.Width=44;
			__main_buttchart.Height=20;
			__main_buttchart.Text="Chart";
			__main_buttchart.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-2830136));
			__main_buttchart.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-4144960));
			__main_buttchart.imageMode="cStretchImage";
			__main_buttchart.Transparent=false;
			__main_buttchart.Enabled=true;
			__main_buttchart.Visible=true;
			__main_buttchart.MyBitmap=Other.GetBitmapFromResource("b4p.black.gif");
			__main_buttchart.Font=new System.Drawing.Font(__main_buttchart.Font .Name, (float)7, __main_buttchart.Font .Style);
			__main_buttchart.AddEvents();
			__main_frmmain.Controls.Add(__main_buttchart);
			htControls.Add("__main_buttchart",__main_buttchart);
			__main_buttexpand=new CEnhancedImageButton(this);
			__main_buttexpand.name="__main_buttexpand";
			__main_buttexpand.Left=30;
			__main_buttexpand.Top=248;
			__main_buttexpand.Width=20;
			__main_buttexpand.Height=20;
			__main_buttexpand.Text="";
			__main_buttexpand.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-2830136));
			__main_buttexpand.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-4144960));
			__main_buttexpand.imageMode="cNormalImage";
			__main_buttexpand.Transparent=false;
			__main_buttexpand.Enabled=true;
			__main_buttexpand.Visible=true;
			__main_buttexpand.MyBitmap=Other.GetBitmapFromResource("b4p.expand.gif");
			__main_buttexpand.Font=new System.Drawing.Font(__main_buttexpand.Font .Name, (float)8, __main_buttexpand.Font .Style);
			__main_buttexpand.AddEvents();
			__main_frmmain.Controls.Add(__main_buttexpand);
			htControls.Add("__main_buttexpand",__main_buttexpand);
			__main_buttsortasc=new CEnhancedImageButton(this);
			__main_buttsortasc.name="__main_buttsortasc";
			__main_buttsortasc.Left=20;
			__main_buttsortasc.Top=248;
			__main_buttsortasc.Width=11;
			__main_buttsortasc.Height=20;
			__main_buttsortasc.Text="";
			__main_buttsortasc.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-2830136));
			__main_buttsortasc.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-32768));
			__main_buttsortasc.imageMode="cNormalImage";
			__main_buttsortasc.Transparent=false;
			__main_buttsortasc.Enabled=true;
			__main_buttsortasc.Visible=true;
			__main_buttsortasc.MyBitmap=Other.GetBitmapFromResource("b4p.az.gif");
			__main_buttsortasc.Font=new System.Drawing.Font(__main_buttsortasc.Font .Name, (float)10, __main_buttsortasc.Font .Style);
			__main_buttsortasc.AddEvents();
			__main_frmmain.Controls.Add(__main_buttsortasc);
			htControls.Add("__main_buttsortasc",__main_buttsortasc);
			__main_mnuprev=new CEnhancedImageButton(this);
			__main_mnuprev.name="__main_mnuprev";
			__main_mnuprev.Left=0;
			__main_mnuprev.Top=248;
			__main_mnuprev.Width=20;
			__main_mnuprev.Height=20;
			__main_mnuprev.Text="";
			__main_mnuprev.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-2830136));
			__main_mnuprev.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-32768));
			__main_mnuprev.imageMode="cNormalImage";
			__main_mnuprev.Transparent=false;
			__main_mnuprev.Enabled=true;
			__main_mnuprev.Visible=true;
			__main_mnuprev.MyBitmap=Other.GetBitmapFromResource("b4p.prev.gif");
			__main_mnuprev.Font=new System.Drawing.Font(__main_mnuprev.Font .Name, (float)10, __main_mnuprev.Font .Style);
			__main_mnuprev.AddEvents();
			__main_frmmain.Controls.Add(__main_mnuprev);
			htControls.Add("__main_mnuprev",__main_mnuprev);
			// The table takes its name in the constructor as well as through the name property.
			__main_table1=new CEnhancedTable(this,"__main_table1");
			__main_table1.name="__main_table1";
			__main_table1.Left=0;
			__main_table1.Top=130;
			__main_table1.Width=242;
			__main_table1.Height=120;
			__main_table1.Text="";
			__main_table1.propColor=System.Drawing.Color.FromArgb(unchecked((int)-12961222));
			__main_table1.TableStyles[0].ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_table1.Enabled=true;
			__main_table1.Visible=true;
			__main_table1.Font=new System.Drawing.Font(__main_table1.Font .Name, (float)9, __main_table1.Font .Style);
			__main_table1.AddEvents();
			__main_frmmain.Controls.Add(__main_table1);
			htControls.Add("__main_table1",__main_table1);
			// Image lists have no parent. They are registered so that htControls holds them by
			// name, and CloseProgram clears them with the rest.
			__main_ilpurple=new ArrayList();
			htControls.Add("__main_ilpurple",__main_ilpurple);
			__main_ilorange=new ArrayList();
			htControls.Add("__main_ilorange",__main_ilorange);
			__main_ilgreen=new ArrayList();
			htControls.Add("__main_ilgreen",__main_ilgreen);
			__main_ilblue=new ArrayList();
			htControls.Add("__main_ilblue",__main_ilblue);
			// A 3-pixel strip that __main_generategsky uses as a progress bar, widening it up to
			// 240 pixels and hiding it when done.
			__main_prgbar=new CEnhancedLabel(this);
			__main_prgbar.name="__main_prgbar";
			__main_prgbar.Left=0;
			__main_prgbar.Top=0;
			__main_prgbar.Width=75;
			__main_prgbar.Height=3;
			__main_prgbar.Text="";
			__main_prgbar.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-32768));
			__main_prgbar.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-16777216));
			__main_prgbar.Enabled=true;
			__main_prgbar.Visible=false;
			__main_prgbar.Font=new System.Drawing.Font(__main_prgbar.Font .Name, (float)9, __main_prgbar.Font .Style);
			__main_frmmain.Controls.Add(__main_prgbar);
			htControls.Add("__main_prgbar",__main_prgbar);
			// Hidden until __main_mnuupdaterecons_click shows it; __main_app_start moves it to
			// (10,40).
			__main_panupdate=new CEnhancedPanel(this);
			__main_panupdate.name="__main_panupdate";
			__main_panupdate.Left=20;
			__main_panupdate.Top=130;
			__main_panupdate.Width=220;
			__main_panupdate.Height=65;
			__main_panupdate.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12582912));
			__main_panupdate.Enabled=true;
			__main_panupdate.Visible=false;
			__main_panupdate.AddEvents();
			__main_frmmain.Controls.Add(__main_panupdate);
			htControls.Add("__main_panupdate",__main_panupdate);
			__main_imagebutton16=new CEnhancedImageButton(this);
			__main_imagebutton16.name="__main_imagebutton16";
			__main_imagebutton16.Left=0;
			__main_imagebutton16.Top=0;
			__main_imagebutton16.Width=225;
			__main_imagebutton16.Height=20;
			__main_imagebutton16.Text="Database Update";
			__main_imagebutton16.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-2830136));
			__main_imagebutton16.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_imagebutton16.imageMode="cStretchImage";
			__main_imagebutton16.Transparent=false;
			// Disabled, so it serves only as the panel's title strip.
			__main_imagebutton16.Enabled=false;
			__main_imagebutton16.Visible=true;
			__main_imagebutton16.MyBitmap=Other.GetBitmapFromResource("b4p.black.gif");
			__main_imagebutton16.Font=new System.Drawing.Font(__main_imagebutton16.Font .Name, (float)9, __main_imagebutton16.Font .Style);
			__main_imagebutton16.AddEvents();
			__main_panupdate.Controls.Add(__main_imagebutton16);
			htControls.Add("__main_imagebutton16",__main_imagebutton16);
			__main_labupdate=new CEnhancedLabel(this);
			__main_labupdate.name="__main_labupdate";
			__main_labupdate.Left=10;
			__main_labupdate.Top=30;
			__main_labupdate.Width=200;
			__main_labupdate.Height=20;
			__main_labupdate.Text="";
			__main_labupdate.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-4144960));
			__main_labupdate.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-16777216));
			__main_labupdate.Enabled=true;
			__main_labupdate.Visible=true;
			__main_labupdate.Font=new System.Drawing.Font(__main_labupdate.Font .Name, (float)9, __main_labupdate.Font .Style);
			__main_panupdate.Controls.Add(__main_labupdate);
			htControls.Add("__main_labupdate",__main_labupdate);
			// Created disabled; __main_registration decides whether it runs.
			__main_timerreg=new CEnhancedTimer(this);
			__main_timerreg.name="__main_timerreg";
			__main_timerreg.Enabled=false;
			__main_timerreg.Interval=60000;
			__main_timerreg.AddEvents();
			htControls.Add("__main_timerreg",__main_timerreg);
			__main_buttmotion=new CEnhancedImageButton(this);
			__main_buttmotion.name="__main_buttmotion";
			__main_buttmotion.Left=5;
			__main_buttmotion.Top=70;
			__main_buttmotion.Width=50;
			__main_buttmotion.Height=20;
			__main_buttmotion.Text="Motion";
			__main_buttmotion.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-2830136));
			__main_buttmotion.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-4144960));
			__main_buttmotion.imageMode="cStretchImage";
			__main_buttmotion.Transparent=false;
			__main_buttmotion.Enabled=true;
			__main_buttmotion.Visible=false;
			__main_buttmotion.MyBitmap=Other.GetBitmapFromResource("b4p.black.gif");
			__main_buttmotion.Font=new System.Drawing.Font(__main_buttmotion.Font .Name, (float)8, __main_buttmotion.Font .Style);
			__main_buttmotion.AddEvents();
			__main_frmmain.Controls.Add(__main_buttmotion);
			htControls.Add("__main_buttmotion",__main_buttmotion);
			// Detail rows sit at tops 10, 29, 48, 67, 86 and 105, with captions at left 5 and text
			// boxes from left 85. The table at top 130 stays below them until
			// __main_buttexpand_click moves it up.
			__main_label6=new CEnhancedLabel(this);
			__main_label6.name="__main_label6";
			__main_label6.Left=5;
			__main_label6.Top=105;
			__main_label6.Width=55;
			__main_label6.Height=20;
			__main_label6.Text="Notes";
			__main_label6.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-8703695));
			__main_label6.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-4144960));
			__main_label6.Enabled=true;
			__main_label6.Visible=true;
			__main_label6.Font=new System.Drawing.Font(__main_label6.Font .Name, (float)8, __main_label6.Font .Style);
			__main_frmmain.Controls.Add(__main_label6);
			htControls.Add("__main_label6",__main_label6);
			__main_txtnotes=new CEnhancedTextBox(this);
			__main_txtnotes.name="__main_txtnotes";
			__main_txtnotes.Left=85;
			__main_txtnotes.Top=105;
			__main_txtnotes.Width=150;
			__main_txtnotes.Height=20;
			__main_txtnotes.Text="";
			__main_txtnotes.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12961222));
			__main_txtnotes.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_txtnotes.Enabled=true;
			__main_txtnotes.Visible=true;
			__main_txtnotes.Font=new System.Drawing.Font(__main_txtnotes.Font .Name, (float)8, __main_txtnotes.Font .Style);
			__main_txtnotes.multiline=false;
			__main_txtnotes.AddEvents();
			__main_frmmain.Controls.Add(__main_txtnotes);
			htControls.Add("__main_txtnotes",__main_txtnotes);
			__main_txtmass=new CEnhancedTextBox(this);
			__main_txtmass.name="__main_txtmass";
			__main_txtmass.Left=193;
			__main_txtmass.Top=86;
			__main_txtmass.Width=42;
			__main_txtmass.Height=20;
			__main_txtmass.Text="";
			__main_txtmass.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12961222));
			__main_txtmass.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_txtmass.Enabled=true;
			__main_txtmass.Visible=true;
			__main_txtmass.Font=new System.Drawing.Font(__main_txtmass.Font .Name, (float)8, __main_txtmass.Font .Style);
			__main_txtmass.multiline=false;
			__main_txtmass.AddEvents();
			__main_frmmain.Controls.Add(__main_txtmass);
			htControls.Add("__main_txtmass",__main_txtmass);
			__main_txtma=new CEnhancedTextBox(this);
			__main_txtma.name="__main_txtma";
			__main_txtma.Left=140;
			__main_txtma.Top=86;
			__main_txtma.Width=54;
			__main_txtma.Height=20;
			__main_txtma.Text="";
			__main_txtma.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12961222));
			__main_txtma.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_txtma.Enabled=true;
			__main_txtma.Visible=true;
			__main_txtma.Font=new System.Drawing.Font(__main_txtma.Font .Name, (float)8, __main_txtma.Font .Style);
			__main_txtma.multiline=false;
			__main_txtma.AddEvents();
			__main_frmmain.Controls.Add(__main_txtma);
			htControls.Add("__main_txtma",__main_txtma);
			__main_txtmv=new CEnhancedTextBox(this);
			__main_txtmv.name="__main_txtmv";
			__main_txtmv.Left=85;
			__main_txtmv.Top=86;
			__main_txtmv.Width=56;
			__main_txtmv.Height=20;
			__main_txtmv.Text="";
			__main_txtmv.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12961222));
			__main_txtmv.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_txtmv.Enabled=true;
			__main_txtmv.Visible=true;
			__main_txtmv.Font=new System.Drawing.Font(__main_txtmv.Font .Name, (float)8, __main_txtmv.Font .Style);
			__main_txtmv.multiline=false;
			__main_txtmv.AddEvents();
			__main_frmmain.Controls.Add(__main_txtmv);
			htControls.Add("__main_txtmv",__main_txtmv);
			__main_txtspk=new CEnhancedTextBox(this);
			__main_txtspk.name="__main_txtspk";
			__main_txtspk.Left=185;
			__main_txtspk.Top=10;
			__main_txtspk.Width=50;
			__main_txtspk.Height=20;
			__main_txtspk.Text="";
			__main_txtspk.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12961222));
			__main_txtspk.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_txtspk.Enabled=true;
			__main_txtspk.Visible=true;
			__main_txtspk.Font=new System.Drawing.Font(__main_txtspk.Font .Name, (float)8, __main_txtspk.Font .Style);
			__main_txtspk.multiline=false;
			__main_txtspk.AddEvents();
			__main_frmmain.Controls.Add(__main_txtspk);
			htControls.Add("__main_txtspk",__main_txtspk);
			__main_txtdist=new CEnhancedTextBox(this);
			__main_txtdist.name="__main_txtdist";
			__main_txtdist.Left=185;
			__main_txtdist.Top=67;
			__main_txtdist.Width=50;
			__main_txtdist.Height=20;
			__main_txtdist.Text="";
			__main_txtdist.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12961222));
			__main_txtdist.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_txtdist.Enabled=true;
			__main_txtdist.Visible=true;
			__main_txtdist.Font=new System.Drawing.Font(__main_txtdist.Font .Name, (float)8, __main_txtdist.Font .Style);
			__main_txtdist.multiline=false;
			__main_txtdist.AddEvents();
			__main_frmmain.Controls.Add(__main_txtdist);
			htControls.Add("__main_txtdist",__main_txtdist);
			__main_txtang=new CEnhancedTextBox(this);
			__main_txtang.name="__main_txtang";
			__main_txtang.Left=140;
			__main_txtang.Top=67;
			__main_txtang.Width=46;
			__main_txtang.Height=20;
			__main_txtang.Text="";
			__main_txtang.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12961222));
			__main_txtang.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_txtang.Enabled=true;
			__main_txtang.Visible=true;
			__main_txtang.Font=new System.Drawing.Font(__main_txtang.Font .Name, (float)8, __main_txtang.Font .Style);
			__main_txtang.multiline=false;
			__main_txtang.AddEvents();
			__main_frmmain.Controls.Add(__main_txtang);
			htControls.Add("__main_txtang",__main_txtang);
			__main_txtpm=new CEnhancedTextBox(this);
			__main_txtpm.name="__main_txtpm";
			__main_txtpm.Left=85;
			__main_txtpm.Top=67;
			__main_txtpm.Width=56;
			__main_txtpm.Height=20;
			__main_txtpm.Text="";
			__main_txtpm.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12961222));
			__main_txtpm.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_txtpm.Enabled=true;
			__main_txtpm.Visible=true;
			__main_txtpm.Font=new System.Drawing.Font(__main_txtpm.Font .Name, (float)8, __main_txtpm.Font .Style);
			__main_txtpm.multiline=false;
			__main_txtpm.AddEvents();
			__main_frmmain.Controls.Add(__main_txtpm);
			htControls.Add("__main_txtpm",__main_txtpm);
			__main_label3=new CEnhancedLabel(this);
			__main_label3.name="__main_label3";
			__main_label3.Left=5;
			__main_label3.Top=48;
			__main_label3.Width=50;
			__main_label3.Height=20;
			__main_label3.Text="RA/Dec";
			__main_label3.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-8703695));
			__main_label3.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-4144960));
			__main_label3.Enabled=true;
			__main_label3.Visible=true;
			__main_label3.Font=new System.Drawing.Font(__main_label3.Font .Name, (float)8, __main_label3.Font .Style);
			__main_frmmain.Controls.Add(__main_label3);
			htControls.Add("__main_label3",__main_label3);
			__main_label2=new CEnhancedLabel(this);
			__main_label2.name="__main_label2";
			__main_label2.Left=5;
			__main_label2.Top=29;
			__main_label2.Width=60;
			__main_label2.Height=20;
			__main_label2.Text="Alternate";
			__main_label2.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-8703695));
			__main_label2.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-4144960));
			__main_label2.Enabled=true;
			__main_label2.Visible=true;
			__main_label2.Font=new System.Drawing.Font(__main_label2.Font .Name, (float)8, __main_label2.Font .Style);
			__main_frmmain.Controls.Add(__main_label2);
			htControls.Add("__main_label2",__main_label2);
			__main_txtdesig=new CEnhancedTextBox(this);
			__main_txtdesig.name="__main_txtdesig";
			__main_txtdesig.Left=85;
			__main_txtdesig.Top=10;
			__main_txtdesig.Width=101;
			__main_txtdesig.Height=20;
			__main_txtdesig.Text="";
			__main_txtdesig.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12961222));
			__main_txtdesig.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_txtdesig.Enabled=true;
			__main_txtdesig.Visible=true;
			__main_txtdesig.Font=new System.Drawing.Font(__main_txtdesig.Font .Name, (float)8, __main_txtdesig.Font .Style);
			__main_txtdesig.multiline=false;
			__main_txtdesig.AddEvents();
			__main_frmmain.Controls.Add(__main_txtdesig);
			htControls.Add("__main_txtdesig",__main_txtdesig);
			__main_txtname=new CEnhancedTextBox(this);
			__main_txtname.name="__main_txtname";
			__main_txtname.Left=85;
			__main_txtname.Top=29;
			__main_txtname.Width=150;
			__main_txtname.Height=20;
			__main_txtname.Text="";
			__main_txtname.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12961222));
			__main_txtname.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_txtname.Enabled=true;
			__main_txtname.Visible=true;
			__main_txtname.Font=new System.Drawing.Font(__main_txtname.Font .Name, (float)8, __main_txtname.Font .Style);
			__main_txtname.multiline=false;
			__main_txtname.AddEvents();
			__main_frmmain.Controls.Add(__main_txtname);
			htControls.Add("__main_txtname",__main_txtname);
			__main_txtra=new CEnhancedTextBox(this);
			__main_txtra.name="__main_txtra";
			__main_txtra.Left=85;
			__main_txtra.Top=48;
			__main_txtra.Width=84;
			__main_txtra.Height=20;
			__main_txtra.Text="";
			__main_txtra.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12961222));
			__main_txtra.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_txtra.Enabled=true;
			__main_txtra.Visible=true;
			__main_txtra.Font=new System.Drawing.Font(__main_txtra.Font .Name, (float)8, __main_txtra.Font .Style);
			__main_txtra.multiline=false;
			__main_txtra.AddEvents();
			__main_frmmain.Controls.Add(__main_txtra);
			htControls.Add("__main_txtra",__main_txtra);
			__main_txtde=new CEnhancedTextBox(this);
			__main_txtde.name="__main_txtde";
			__main_txtde.Left=168;
			__main_txtde.Top=48;
			__main_txtde.Width=67;
			__main_txtde.Height=20;
			__main_txtde.Text="";
			__main_txtde.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-12961222));
			__main_txtde.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-1));
			__main_txtde.Enabled=true;
			__main_txtde.Visible=true;
			__main_txtde.Font=new System.Drawing.Font(__main_txtde.Font .Name, (float)8, __main_txtde.Font .Style);
			__main_txtde.multiline=false;
			__main_txtde.AddEvents();
			__main_frmmain.Controls.Add(__main_txtde);
			htControls.Add("__main_txtde",__main_txtde);
			__main_label1=new CEnhancedLabel(this);
			__main_label1.name="__main_label1";
			__main_label1.Left=5;
			__main_label1.Top=10;
			__main_label1.Width=70;
			__main_label1.Height=20;
			__main_label1.Text="Desig/Spk";
			__main_label1.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-8703695));
			__main_label1.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-4144960));
			__main_label1.Enabled=true;
			__main_label1.Visible=true;
			__main_label1.Font=new System.Drawing.Font(__main_label1.Font .Name, (float)8, __main_label1.Font .Style);
			__main_frmmain.Controls.Add(__main_label1);
			htControls.Add("__main_label1",__main_label1);
			__main_label5=new CEnhancedLabel(this);
			__main_label5.name="__main_label5";
			__main_label5.Left=5;
			__main_label5.Top=86;
			__main_label5.Width=73;
			__main_label5.Height=20;
			__main_label5.Text="Mv/Ma/Msun";
			__main_label5.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-8703695));
			__main_label5.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-4144960));
			__main_label5.Enabled=true;
			__main_label5.Visible=true;
			__main_label5.Font=new System.Drawing.Font(__main_label5.Font .Name, (float)8, __main_label5.Font .Style);
			__main_frmmain.Controls.Add(__main_label5);
			htControls.Add("__main_label5",__main_label5);
			__main_label4=new CEnhancedLabel(this);
			__main_label4.name="__main_label4";
			__main_label4.Left=5;
			__main_label4.Top=67;
			__main_label4.Width=75;
			__main_label4.Height=20;
			__main_label4.Text="PM/Ang/Dist";
			__main_label4.BackColor=System.Drawing.Color.FromArgb(unchecked((int)-8703695));
			__main_label4.ForeColor=System.Drawing.Color.FromArgb(unchecked((int)-4144960));
			__main_label4.Enabled=true;
			__main_label4.Visible=true;
			__main_label4.Font=new System.Drawing.Font(__main_label4.Font .Name, (float)8, __main_label4.Font .Style);
			__main_frmmain.Controls.Add(__main_label4);
			htControls.Add("__main_label4",__main_label4);
			// Top-level menu attached to the main form. The items below attach to it by the name
			// passed to AddToObject.
			__main_mnufile=new CEnhancedMenu(this);
			__main_mnufile.name="__main_mnufile";
			__main_mnufile.Text="Program";
			__main_mnufile.Enabled=true;
			__main_mnufile.Checked=false;
			__main_mnufile.AddToObject("__main_frmmain");
			__main_mnufile.AddEvents();
			htControls.Add("__main_mnufile",__main_mnufile);
			__main_mnuabout=new CEnhancedMenu(this);
			__main_mnuabout.name="__main_mnuabout";
			__main_mnuabout.Text="&About";
			__main_mnuabout.Enabled=true;
			__main_mnuabout.Checked=false;
			__main_mnuabout.AddToObject("__main_mnufile");
			__main_mnuabout.AddEvents();
			htControls.Add("__main_mnuabout",__main_mnuabout);
			__main_mnuregister=new CEnhancedMenu(this);
			__main_mnuregister.name="__main_mnuregister";
			__main_mnuregister.Text="&Registration";
			__main_mnuregister.Enabled=true;
			__main_mnuregister.Checked=false;
			__main_mnuregister.AddToObject("__main_mnufile");
			__main_mnuregister.AddEvents();
			htControls.Add("__main_mnuregister",__main_mnuregister);
			__main_mnubacklight=new CEnhancedMenu(this);
			__main_mnubacklight.name="__main_mnubacklight";
			__main_mnubacklight.Text="Force &Backlight ON";
			__main_mnubacklight.Enabled=true;
			__main_mnubacklight.Checked=false;
			__main_mnubacklight.AddToObject("__main_mnufile");
			__main_mnubacklight.AddEvents();
			htControls.Add("__main_mnubacklight",__main_mnubacklight);
			__main_mnusep3=new CEnhancedMenu(this);
			__main_mnusep3.name="__main_mnusep3";
			// A caption of "-" makes a separator item.
			__main_mnusep3.Text="-";
			__main_mnusep3.Enabled=true;
			__main_mnusep3.Checked=false;
			__main_mnusep3.AddToObject("__main_mnufile");
			__main_mnusep3.AddEvents();
			htControls.Add("__main_mnusep3",__main_mnusep3);
			__main_mnuminimize=new CEnhancedMenu(this);
			__main_mnuminimize.name="__main_mnuminimize";
			__main_mnuminimize.Text="&Minimize";
			__main_mnuminimize.Enabled=true;
			__main_mnuminimize.Checked=false;
			__main_mnuminimize.AddToObject("__main_mnufile");
			__main_mnuminimize.AddEvents();
			htControls.Add("__main_mnuminimize",__main_mnuminimize);
			__main_mnuexit=new CEnhancedMenu(this);
			__main_mnuexit.name="__main_mnuexit";
			__main_mnuexit.Text="E&xit";
			__main_mnuexit.Enabled=true;
			__main_mnuexit.Checked=false;
			__main_mnuexit.AddToObject("__main_mnufile");
			__main_mnuexit.AddEvents();
			htControls.Add("__main_mnuexit",__main_mnuexit);
			__main_mnudata=new CEnhancedMenu(this);
			__main_mnudata.name="__main_mnudata";
			__main_mnudata.Text="Functions";
			__main_mnudata.Enabled=true;
			__main_mnudata.Checked=false;
			__main_mnudata.AddToObject("__main_frmmain");
			__main_mnudata.AddEvents();
			htControls.Add("__main_mnudata",__main_mnudata);
			__main_mnudss=new CEnhancedMenu(this);
			__main_mnudss.name="__main_mnudss";
			__main_mnudss.Text="&DSS Access";
			__main_mnudss.Enabled=true;
			__main_mnudss.Checked=false;
			__main_mnudss.AddToObject("__main_mnudata");
			__main_mnudss.AddEvents();
			htControls.Add("__main_mnudss",__main_mnudss);
			__main_mnuupdaterecons=new CEnhancedMenu(this);
			__main_mnuupdaterecons.name="__main_mnuupdaterecons";
			__main_mnuupdaterecons.Text="Database &Update";
			__main_mnuupdaterecons.Enabled=true;
			__main_mnuupdaterecons.Checked=false;
			__main_mnuupdaterecons.AddToObject("__main_mnudata");
			__main_mnuupdaterecons.AddEvents();
			htControls.Add("__main_mnuupdaterecons",__main_mnuupdaterecons);
			__main_mnusep1=new CEnhancedMenu(this);
			__main_mnusep1.name="__main_mnusep1";
			__main_mnusep1.Text="-";
			__main_mnusep1.Enabled=true;
			__main_mnusep1.Checked=false;
			__main_mnusep1.AddToObject("__main_mnudata");
			__main_mnusep1.AddEvents();
			htControls.Add("__main_mnusep1",__main_mnusep1);
			__main_mnusavegskyoverlay=new CEnhancedMenu(this);
			__main_mnusavegskyoverlay.name="__main_mnusavegskyoverlay";
			__main_mnusavegskyoverlay.Text="Save &Google Sky Overlay";
			__main_mnusavegskyoverlay.Enabled=true;
			__main_mnusavegskyoverlay.Checked=false;
			__main_mnusavegskyoverlay.AddToObject("__main_mnudata");
			__main_mnusavegskyoverlay.AddEvents();
			htControls.Add("__main_mnusavegskyoverlay",__main_mnusavegskyoverlay);
			__main_mnusavegskyplacemark=new CEnhancedMenu(this);
			__main_mnusavegskyplacemark.name="__main_mnusavegskyplacemark";
			__main_mnusavegskyplacemark.Text="Save &Placemark";
			__main_mnusavegskyplacemark.Enabled=true;
			__main_mnusavegskyplacemark.Checked=false;
			__main_mnusavegskyplacemark.AddToObject("__main_mnudata");
			__main_mnusavegskyplacemark.AddEvents();
			htControls.Add("__main_mnusavegskyplacemark",__main_mnusavegskyplacemark);
			__main_mnusep2=new CEnhancedMenu(this);
			__main_mnusep2.name="__main_mnusep2";
			__main_mnusep2.Text="-";
			__main_mnusep2.Enabled=true;
			__main_mnusep2.Checked=false;
			__main_mnusep2.AddToObject("__main_mnudata");
			__main_mnusep2.AddEvents();
			htControls.Add("__main_mnusep2",__main_mnusep2);
			__main_mnutravel=new CEnhancedMenu(this);
			__main_mnutravel.name="__main_mnutravel";
			__main_mnutravel.Text="&Travel to";
			__main_mnutravel.Enabled=true;
			__main_mnutravel.Checked=false;
			__main_mnutravel.AddToObject("__main_mnudata");
			__main_mnutravel.AddEvents();
			htControls.Add("__main_mnutravel",__main_mnutravel);
			__main_mnumotion=new CEnhancedMenu(this);
			__main_mnumotion.name="__main_mnumotion";
			__main_mnumotion.Text="Star &Motion";
			__main_mnumotion.Enabled=true;
			__main_mnumotion.Checked=false;
			__main_mnumotion.AddToObject("__main_mnudata");
			__main_mnumotion.AddEvents();
			htControls.Add("__main_mnumotion",__main_mnumotion);
		}
	}
}
