// 各枚举文件引用的扩展方法命名空间
namespace Utility.Extensions
{
}
