// Stand-in for Zenject: the [Inject] attribute only; the host hands the fields in.
namespace Zenject;
public class InjectAttribute : System.Attribute { }
