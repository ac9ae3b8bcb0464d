using System;

namespace ALROREX.Infrastructure.Interface.Services
{
    /// <summary>
    /// Converts objects between types on behalf of an IEntityTranslatorService. The service is
    /// passed into each call so a translator can hand nested members back to it. Callers are
    /// expected to check CanTranslate before calling Translate for a given pair of types.
    /// </summary>
    public interface IEntityTranslator
    {
        /// <summary>
        /// Translates any source object to the requested type.
        /// </summary>
        /// <param name="service">the translator service instance.</param>
        /// <param name="targetType">the target type</param>
        /// <param name="source">the object to be translated.</param>
        object Translate(IEntityTranslatorService service, Type targetType, object source);
        
        /// <summary>
        /// Translate an object to an instance of type <typeparamref name="TTarget"/>, 
        /// using the given translator service.
        /// </summary>
        /// <typeparam name="TTarget">The target translation type.</typeparam>
        /// <param name="service">the translator service instance.</param>
        /// <param name="source">the object to be translated.</param>
        TTarget Translate<TTarget>(IEntityTranslatorService service, object source);

        /// <summary>
        /// Determines whether the translator instance can translate
        /// from a source type to a target type.
        /// </summary>
        /// <param name="targetType">the target type</param>
        /// <param name="sourceType">the source type</param>
        bool CanTranslate(Type targetType, Type sourceType);

        /// <summary>
        /// Determines whether the translator instance can translate
        /// from a source type to a target type.
        /// </summary>
        /// <typeparam name="TTarget">the target type</typeparam>
        /// <typeparam name="TSource">the source type</typeparam>
        bool CanTranslate<TTarget, TSource>();
    }

}
