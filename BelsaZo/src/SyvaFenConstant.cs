/*
 * Shared caption strings for message boxes, one each for plain notices, errors and questions.
 */
namespace BelsaZo
{
    public static class SyvaFenConstant
    {
        public const string Title4Notice = "ObteDex thông báo";
        public const string Title4NoticeError = "ObteDex báo lỗi";
        public const string Title4NoticeQuestion = "ObteDex xin hỏi";
    }
}
