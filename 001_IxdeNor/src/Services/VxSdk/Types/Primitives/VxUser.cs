using CPPCli;

namespace IxdeNor.Services.VxSdk.Types.Primitives
{
    public class VxUser
    {
        public string Name { get; }

        internal VxUser(User user)
        {
            Name = user.Name;
        }
    }
}
