// Stand-in for the XPrevail prevalence engine: logs each command in the data folder and replays the log at start.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization.Formatters.Binary;

namespace FernandoVM.XPrevail
{
	public interface IClock
	{
		DateTime Now();
	}
}
namespace FernandoVM.XPrevail.Engines
{
	class SystemClock : IClock
	{
		public DateTime Now()
		{
			return DateTime.Now;
		}
	}
	public class SimplePrevalenceEngine
	{
		public static IClock Clock = new SystemClock();
		public object PrevalentSystem;
	}
	public class ProxiedPrevalenceEngine : SimplePrevalenceEngine
	{
		public ProxiedPrevalenceEngine(Type ASystemType, string APath)
		{
			PrevalentSystem = new CommandProxy(ASystemType, Path.Combine(Directory.CreateDirectory(APath).FullName, "commands.log")).GetTransparentProxy();
		}
	}
	class CommandProxy : RealProxy
	{
		object FSystem;
		string FLog;
		BinaryFormatter FFormatter = new BinaryFormatter();
		public CommandProxy(Type AType, string ALog) : base(AType)
		{
			FSystem = Activator.CreateInstance(AType);
			FLog = ALog;
			if(File.Exists(ALog))
				using(FileStream f = File.OpenRead(ALog))
					while(f.Position < f.Length)
					{
						object[] command = (object[])FFormatter.Deserialize(f);
						((MethodBase)command[0]).Invoke(FSystem, (object[])command[1]);
					}
		}
		public override IMessage Invoke(IMessage AMsg)
		{
			IMethodCallMessage call = (IMethodCallMessage)AMsg;
			if(!call.MethodName.StartsWith("get_"))
				using(FileStream f = new FileStream(FLog, FileMode.Append))
					FFormatter.Serialize(f, new object[] { call.MethodBase, call.Args });
			return new ReturnMessage(call.MethodBase.Invoke(FSystem, call.Args), null, 0, call.LogicalCallContext, call);
		}
	}
}
