namespace SilentOrbit.ProtocolBuffers
{
	/// <summary>
	/// Wire type are used for serialization of custom message types
	/// </summary>
	public enum Wire
	{
		Varint          = 0,
		Fixed64         = 1,
		LengthDelimited = 2,
		/// <summary>
		/// The numbers follow the protocol buffers wire format; 3 and 4, the deprecated group
		/// types, are left out.
		/// </summary>
		Fixed32         = 5
	}
}
