/*
 * Holds the list of formations, exposed as an auto property rather than a public field.
 */
namespace rot.net {
	public class FormationData {


		public Formation[] formations { get;set;}
		public FormationData ()
		{
		}
	}
}
