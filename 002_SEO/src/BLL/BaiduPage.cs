/*
 * One Baidu result block kept by GetResultListByDomain: its rank id and its inner HTML.
 */
namespace BLL
{
    public class BaiduPage
    {
        public int Id { get; set; }
        public string Content { get; set; }
    }
}
