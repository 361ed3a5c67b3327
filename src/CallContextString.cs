/*
 * Wraps a string for the remoting call context. ILogicalThreadAffinative makes it flow across
 * remote calls.
 */
using System;
using System.Runtime.Remoting.Messaging;

namespace Obrefen.UAT.BusinessObjects
{
	[Serializable] 
	public class CallContextString:ILogicalThreadAffinative{
		private string _str = "";
		public CallContextString(string str){
			_str = str;
		}
		public override string ToString(){
			return _str;
		}
	}
}
