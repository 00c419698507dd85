namespace Com.Tencent.Zenritro.Export.External.Interfaces {


	/// <java-name>
	/// com/tencent/zenritro/export/external/interfaces/ConsoleMessage
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/zenritro/export/external/interfaces/ConsoleMessage", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IConsoleMessageInvoker")]
	public interface IConsoleMessage : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// <para>Get the line number. </para>
		/// </summary>
		/// <returns>
		///  return The line number of the message.
		/// </returns>
		/// <java-name>
		/// lineNumber
		/// </java-name>
		[global::Android.Runtime.Register ("lineNumber", "()I", "GetLineNumberHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IConsoleMessageInvoker, TBSSDK.Binding.Android")]
		int LineNumber ();

		/// <summary>
		/// <para>Returns the message text. </para>
		/// </summary>
		/// <returns>
		///  return The value passed into the log method.
		/// </returns>
		/// <java-name>
		/// message
		/// </java-name>
		[global::Android.Runtime.Register ("message", "()Ljava/lang/String;", "GetMessageHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IConsoleMessageInvoker, TBSSDK.Binding.Android")]
		string? Message ();

		/// <summary>
		/// <para>Gets the message level.</para>
		/// </summary>
		/// <java-name>
		/// messageLevel
		/// </java-name>
		[global::Android.Runtime.Register ("messageLevel", "()Lcom/tencent/zenritro/export/external/interfaces/ConsoleMessage$MessageLevel;", "GetMessageLevelHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IConsoleMessageInvoker, TBSSDK.Binding.Android")]
		global::Com.Tencent.Zenritro.Export.External.Interfaces.ConsoleMessageMessageLevel MessageLevel ();

		/// <java-name>
		/// sourceId
		/// </java-name>
		[global::Android.Runtime.Register ("sourceId", "()Ljava/lang/String;", "GetSourceIdHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IConsoleMessageInvoker, TBSSDK.Binding.Android")]
		string? SourceId ();
	}
}
