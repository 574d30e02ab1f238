/*
 * Holds one person's name, email, birth date and add time, printed as one line.
 */
using System;

namespace HelloPrevalence2
{
	public class People
	{
		public string Name, Email;
		public DateTime BirthDate, Time;
		public override string ToString()
		{
			return string.Format("{0} <{1}> born {2:d}, added {3}", Name, Email, BirthDate, Time);
		}
	}
}
