using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

[assembly: Xunit.v3.Parallelization(Mode = Xunit.Sdk.ParallelMode.None)]

/// <summary>
/// The program started as Main starts it, on an STA thread of its own. A watcher answers every
/// message box and input box that comes up: with the next queued answer, else OK or Cancel.
/// </summary>
sealed class App : IDisposable
{
	public b4p Host;
	public CEnhancedForm Main;
	public readonly Queue<object> Answers = new Queue<object>();
	readonly List<string> boxes = new List<string>();
	readonly HashSet<Form> answered = new HashSet<Form>();
	Thread ui, watcher;
	volatile bool stopped;
	public static string Dir => Application.StartupPath;
	public static readonly System.Globalization.CultureInfo Culture = new System.Globalization.CultureInfo("en-US");

	public static App Start(params object[] answers)
	{
		App app = new App();
		foreach (object answer in answers) app.Answers.Enqueue(answer);
		Form[] before = OpenForms();
		app.ui = new Thread(() => new b4p(new string[0]));
		app.ui.SetApartmentState(ApartmentState.STA);
		app.watcher = new Thread(app.Watch) { IsBackground = true };
		app.ui.Start();
		app.watcher.Start();
		app.Wait(() => (app.Main = OpenForms().Except(before).OfType<CEnhancedForm>().FirstOrDefault(f => f.name == "__main_frmmain")) != null);
		app.Host = (b4p)typeof(CEnhancedForm).GetField("b", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Main);
		// app_start ends by placing the update panel; from then on the program waits for the user.
		app.Wait(() => app.OnUi(() => app.Control<Control>("__main_panupdate").Left == 10));
		return app;
	}

	public T Control<T>(string name) => (T)Host.htControls[name];

	public T OnUi<T>(Func<T> read) => (T)Main.Invoke(read);

	/// <summary>
	/// Runs a sub of htSubs on the UI thread, as an event would, and gives what it returns.
	/// </summary>
	public string Run(string sub, params string[] arguments) =>
		OnUi(() => (string)((Delegate)Host.htSubs[sub]).DynamicInvoke(arguments));

	/// <summary>
	/// Clicks a menu item or a control the way the user does, on the UI thread.
	/// </summary>
	public void Click(string name) => OnUi(() => {
		object control = Host.htControls[name];
		if (control is MenuItem) ((MenuItem)control).PerformClick();
		else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		return 0;
	});

	/// <summary>
	/// A private variable of the program, such as var__main_desig.
	/// </summary>
	public object Field(string name) =>
		typeof(b4p).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Host);

	/// <summary>
	/// The texts of the boxes answered since the last call.
	/// </summary>
	public List<string> Boxes()
	{
		lock (boxes) {
			List<string> seen = new List<string>(boxes);
			boxes.Clear();
			return seen;
		}
	}

	public bool Running => ui.IsAlive;

	static Form[] OpenForms()
	{
		while (true) {
			try { return Application.OpenForms.Cast<Form>().ToArray(); } catch (InvalidOperationException) { }
		}
	}

	public void Wait(Func<bool> done, int seconds = 30)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!done()) {
			if (DateTime.Now > end) throw new TimeoutException();
			Thread.Sleep(25);
		}
	}

	void Watch()
	{
		while (!stopped) {
			foreach (Form form in OpenForms()) {
				if (form is CEnhancedForm || !form.Visible || answered.Contains(form)) continue;
				TextBox input = form.Controls.OfType<TextBox>().FirstOrDefault();
				if (form.GetType().Name != "MessageBoxForm" && input == null) continue;
				answered.Add(form);
				object answer;
				lock (Answers) answer = Answers.Count > 0 ? Answers.Dequeue() : null;
				lock (boxes) boxes.Add(input != null ? form.Text : (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
				form.BeginInvoke((Action)(() => {
					if (input == null) {
						form.DialogResult = answer is DialogResult ? (DialogResult)answer : DialogResult.OK;
					} else if (answer is string) {
						input.Text = (string)answer;
						form.DialogResult = DialogResult.OK;
					} else {
						form.DialogResult = DialogResult.Cancel;
					}
				}));
			}
			Thread.Sleep(25);
		}
	}

	public void Dispose()
	{
		if (ui.IsAlive) Main.BeginInvoke((Action)(() => Host.CloseProgram()));
		ui.Join(30000);
		stopped = true;
		watcher.Join();
	}
}
