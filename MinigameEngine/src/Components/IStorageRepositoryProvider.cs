/*
 * Key-value string storage with create, read and delete operations.
 */
namespace MinigameEngine.Components
{
    public interface IStorageRepositoryProvider
    {
        void CreateItem(string key, string value, bool isUpdateMode = true);
        
        string ReadItem(string key);

        void DeleteItem(string key);
    }
}
