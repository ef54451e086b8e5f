// Stand-in for DevExpress MVVM's ViewModelSource, which the package registry here does not serve.
// Create builds the object the expression describes; it makes no change-notifying proxy.
namespace DevExpress.Mvvm.POCO
{
    using System;
    using System.Linq.Expressions;

    public static class ViewModelSource
    {
        public static T Create<T>(Expression<Func<T>> constructorExpression)
        {
            return constructorExpression.Compile()();
        }
    }
}
