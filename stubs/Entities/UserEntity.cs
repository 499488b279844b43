// Stand-in for the maker's entity library: the signed-in user that the host hands to screens.
namespace Entities
{
    public class UserEntity
    {
        public int Id { get; set; }
    }
}
