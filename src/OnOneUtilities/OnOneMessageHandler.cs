namespace OnOneUtilities
{
	// A native class with one virtual method: its first field is that method,
	// a delegate*<OnOneMessageHandler*, int, long, double, long> taking the handler first.
	// It is held as void*, since Mono cannot lay out a field of function pointer type.
	public unsafe struct OnOneMessageHandler
	{
		/// <summary>
		/// Cast back to the function pointer type before calling, as
		/// PELTEVELMainPalette.SendMessage does.
		/// </summary>
		public void* HandleMessage;
	}
}
