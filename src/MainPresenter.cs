/*
 * Defines an empty presenter class and a parameterless event delegate type.
 */
namespace RenderImageExample
{
    class MainPresenter
    {
        public MainPresenter()
        {
        }
    }

    public delegate void NullEventHandler();
}
