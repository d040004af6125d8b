/// <summary>
/// Derives from BaseController and adds no members of its own.
/// </summary>
public class HomeController : BaseController
{
}
