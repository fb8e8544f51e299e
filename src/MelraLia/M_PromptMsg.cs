/*
 * Caption and text of a prompt, passed as MechUnitPromptMsg's sender.
 */
namespace MelraLia
{
	public  class M_PromptMsg
	{
		public string Caption;
		public string TextMessage;
	}
}
