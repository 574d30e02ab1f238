/*
 * Holds People records in an ArrayList and, as a MarshalByRefObject, can sit behind a remoting
 * proxy.
 */
using System;
using System.Collections;

namespace HelloPrevalence2
{
	public class PeopleManager : MarshalByRefObject
	{
		public ArrayList Peoples { get; } = new ArrayList();
		public void AddPeople(string AName, string AEmail, DateTime ABirthDate, DateTime ATime)
		{
			Peoples.Add(new People { Name = AName, Email = AEmail, BirthDate = ABirthDate, Time = ATime });
		}
		public void RemovePeople(string AName)
		{
			foreach(People people in Peoples)
				if(people.Name == AName)
				{
					// Only the first matching name is removed, and returning at once keeps the
					// loop from going on over the list it just changed.
					Peoples.Remove(people);
					return;
				}
		}
	}
}
