/*
 * Runs a console menu over a PeopleManager obtained from a prevalence engine rooted in a "data"
 * folder under the current directory. Main starts the loop, which reads a number, rejects anything
 * other than 2, 4, 6 or 9, and dispatches to the add, remove and list routines until 9 is chosen.
 * Those routines share the static PManager and Clock fields, which hold values only after
 * HelloPrevalence2 has created the engine, so they must not be called before it.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using System;
using System.Collections;
using System.IO;
using FernandoVM.XPrevail;
using FernandoVM.XPrevail.Engines;
using HelloPrevalence2;

namespace HelloPrevalence2
{
	public class Unit
	{
		/// <summary>
		/// Taken from the engine's static clock; its Now() supplies the timestamp passed with each
		/// added person.
		/// </summary>
		public static IClock Clock;
		public static PeopleManager PManager;
		public static void Main()
		{
			HelloPrevalence2();
		}
		public static void ShowPeoples()
		{
			int z;
			People people;
			ArrayList peoples;
			DateTime begin = DateTime.Now;

			Console.WriteLine("");

			peoples = PManager.Peoples;
			for(z = 0; z <= peoples.Count - 1; z++)
			{
				people = (People)peoples[z];
				Console.WriteLine(people.ToString());
			}

			Console.WriteLine("ShowPeoples in {0}...", DateTime.Now - begin);
			Console.WriteLine("");
		}
		public static void XAddPeople()
		{
			string Name, email;
			DateTime birthDate;
			DateTime begin = DateTime.Now;

			Console.WriteLine("");

			Console.WriteLine("Type people name:");
			Name = Console.ReadLine();
			Console.WriteLine("Type people email:");
			email = Console.ReadLine();
			Console.WriteLine("Type birthdate people:");
			// A date string that cannot be parsed stores nothing and goes back to the menu.
			if(!DateTime.TryParse(Console.ReadLine(), out birthDate))
			{
				Console.WriteLine("Invalid date...");
				Console.WriteLine("");
				return;
			}

			PManager.AddPeople(Name, email, birthDate, Clock.Now());

			Console.WriteLine("ShowPeoples in {0}...", DateTime.Now - begin);
			Console.WriteLine("");
		}
		public static void XRemovePeople()
		{
			Console.WriteLine("");

			Console.WriteLine("Type people name:");
			string Name  = Console.ReadLine();

			PManager.RemovePeople(Name);

			Console.WriteLine("");
		}
		public static void HelloPrevalence2()
		{
			Borland.Delphi.System.Unit.IsConsole = true;

			SimplePrevalenceEngine pEngine = new ProxiedPrevalenceEngine(typeof(PeopleManager), Path.Combine(Environment.CurrentDirectory,"data"));
			// The engine owns the system instance, and this cast relies on it being built from the
			// PeopleManager type passed above.
			PManager = (PeopleManager)pEngine.PrevalentSystem;
			Clock = SimplePrevalenceEngine.Clock;

			int op = 0;
			Console.WriteLine("Welcome to HelloPrevalence, XPrevail sample - By SampleAuthor");
			Console.WriteLine("");

			while(op != 9)
			{
				Console.WriteLine("Type your choice:");
				Console.WriteLine(" (2) Add people");
				Console.WriteLine(" (4) Remove people");
				Console.WriteLine(" (6) Show peoples");
				Console.WriteLine(" (9) Exit");
				try
				{
					op = Convert.ToInt32(Console.ReadLine());
				}
				catch(Exception E)
				{
					Borland.Delphi.System.Unit.s = E;
					// Non-numeric input makes Convert throw, and resetting op to 0 sends it to the
					// invalid-option branch instead of repeating the previous choice.
					op = 0;
					Borland.Delphi.System.Unit.s = null;
				}  

				Console.WriteLine("");
				switch(op)
				{
					case 2 : case 4: case 6: case 9:
						break;
					default:
						Console.WriteLine("Invalid option...");
						Console.WriteLine("");
						// continue skips the dispatch switch and shows the menu again.
						continue;
				};
				switch(op)
				{
					case 9: break;
					case 2: XAddPeople(); break;
					case 4: XRemovePeople(); break;
					case 6: ShowPeoples(); break;
				};
			};

			// Waits for one more character of input before the program ends.
			Console.Read();
		}
	}
}
