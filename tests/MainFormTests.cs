/*
 * Drives MainForm through its buttons under xUnit, giving every test its own shown form that is
 * disposed afterwards. Press clicks a button; if the click opens a modal window, a Windows Forms
 * timer on the same message loop finds each newly visible form and passes it to a callback that
 * answers or closes it. Find locates controls inside those windows. Parallel test runs are
 * switched off for the assembly, because every test reads the process-wide Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace fb2Renamer
{
	public class MainFormTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new class instance for each test, so each test gets a fresh form.
		/// </summary>
		private MainForm form = new MainForm();

		public MainFormTests()
		{
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
		}

		// Presses a button of the main window; each window it opens is handed to act from a timer.
		private List<Form> Press(string button, Action<Form> act)
		{
			// Records forms already handed to act, so a form that stays visible over several ticks
			// is handled once.
			List<Form> opened = new List<Form>();
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// Copied first, because act may close a form and change Application.OpenForms
				// mid-enumeration.
				foreach(Form open in new List<Form>(GetOpenForms()))
				{
					if(open != form && open.Visible && !opened.Contains(open))
					{
						opened.Add(open);
						act(open);
					}
				}
			};
			timer.Start();
			((Button)form.Controls[button]).PerformClick();
			timer.Dispose();
			return opened;
		}

		private static IEnumerable<Form> GetOpenForms()
		{
			foreach(Form open in Application.OpenForms)
			{
				yield return open;
			}
		}

		private static Control Find(Control parent, Predicate<Control> match)
		{
			foreach(Control child in parent.Controls)
			{
				// Depth-first search that returns the first match in Controls order, or null.
				Control found = match(child) ? child : Find(child, match);
				if(found != null)
				{
					return found;
				}
			}
			return null;
		}

		[Fact]
		public void OpenFolderPutsChosenFolderIntoBox()
		{
			Press("bOpen", dialog =>
			{
				TreeView tree = (TreeView)Find(dialog, c => c is TreeView);
				// Picks the first child of the first root node, which the assertion below expects
				// to be the Personal folder.
				tree.SelectedNode = tree.Nodes[0].Nodes[0];
				((Button)Find(dialog, c => c is Button && c.Text == "OK")).PerformClick();
			});
			Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), form.Controls["tbFilename"].Text);
		}

		private static string Book(string encoding, string author, string title)
		{
			// The title fragment may be empty, leaving the book without a title.
			return "<?xml version=\"1.0\" encoding=\"" + encoding + "\"?><FictionBook><description><title-info><author>" +
				author + "</author>" + title + "</title-info></description><body><p>Текст</p></body></FictionBook>";
		}

		[Fact]
		public void ChangeRenamesCompleteBooksOnly()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			string author = "<first-name>Иван</first-name><last-name>Петров</last-name>";
			Dictionary<string, string> files = new Dictionary<string, string>();
			files["utf8.fb2"] = Book("utf-8", author, "<book-title>Повесть</book-title>");
			files["no-title.fb2"] = Book("utf-8", author, "");
			files["broken.fb2"] = "<FictionBook><first-name>Иван</FictionBook>";
			files["outside.fb2"] = Book("utf-8", author, "<book-title>/../../Чужая</book-title>");
			files["empty-first-name.fb2"] = Book("utf-8", "<first-name/><last-name>Гомер</last-name>", "<book-title>Илиада</book-title>");
			files["notes.txt"] = Book("utf-8", author, "<book-title>Заметки</book-title>");
			foreach(KeyValuePair<string, string> file in files)
			{
				File.WriteAllText(Path.Combine(folder, file.Key), file.Value, new UTF8Encoding(false));
			}
			File.WriteAllText(Path.Combine(folder, "cp1251.fb2"), Book("windows-1251", "<first-name>Анна</first-name><last-name>Сидорова</last-name>", "<book-title>Стихи</book-title>"), Encoding.GetEncoding(1251));
			form.Controls["tbFilename"].Text = folder;

			// Exactly two windows must open during processing, and each is closed.
			List<Form> boxes = Press("bChange", box => box.Close());

			Assert.Equal(2, boxes.Count);
			string[] names = Array.ConvertAll(Directory.GetFiles(folder), Path.GetFileName);
			Array.Sort(names, StringComparer.Ordinal);
			// Ordinal order puts Latin names before Cyrillic ones. Only the three complete books
			// become "Last First. Title.fb2", and an empty first name gives "Гомер . Илиада.fb2".
			Assert.Equal(new[] { "broken.fb2", "no-title.fb2", "notes.txt", "outside.fb2", "Гомер . Илиада.fb2", "Петров Иван. Повесть.fb2", "Сидорова Анна. Стихи.fb2" }, names);
			Directory.Delete(folder, true);
		}

		[Fact]
		public void HelpOpensAboutProgramAndOkClosesIt()
		{
			List<Form> opened = Press("bHelp", dialog => ((Button)dialog.Controls["bOK"]).PerformClick());
			Assert.IsType<AboutProgram>(Assert.Single(opened));
			// OK closed the dialog, so it is no longer visible.
			Assert.False(opened[0].Visible);
		}
	}
}
