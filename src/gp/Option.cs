/*
 * An empty class.
 */
namespace gp
{
	public class Option { }
}
