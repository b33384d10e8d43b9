using System;
using System.Reflection;
using System.Reflection.Emit;

internal class DelegateBinder
{
    private const int TypeTokenKey = 677463795;

    private const int MethodTokenKey = 1050558236;

    private const int ConstructorTokenKey = 65062345;

    private const int FieldTokenKey = 1493482728;

    static DelegateBinder()
    {
        // Every token below is resolved against this assembly's manifest module only.
        DelegateBinder.moduleHandle = typeof(DelegateBinder).Assembly.ManifestModule.ModuleHandle;
    }

    public static void AssignMethodToField(int typeToken, int methodToken, int fieldToken)
    {
        // Each incoming token is XORed with its kind's key before resolving. Passing a raw token
        // resolves to a different, likely invalid, member.
        typeToken ^= TypeTokenKey;
        methodToken ^= MethodTokenKey;
        fieldToken ^= FieldTokenKey;
        RuntimeTypeHandle runtimeTypeHandle = DelegateBinder.moduleHandle.ResolveTypeHandle(typeToken);
        RuntimeMethodHandle methodHandle = DelegateBinder.moduleHandle.ResolveMethodHandle(methodToken);
        FieldInfo fieldFromHandle = FieldInfo.GetFieldFromHandle(DelegateBinder.moduleHandle.ResolveFieldHandle(fieldToken));
        Type typeFromHandle = Type.GetTypeFromHandle(runtimeTypeHandle);
        // If the token names a constructor, the cast yields null and BindMethod fails on first use
        // of method.
        MethodInfo methodInfo = MethodBase.GetMethodFromHandle(methodHandle) as MethodInfo;
        BindMethod(fieldFromHandle, typeFromHandle, methodInfo);
    }

    public static void AssignMethodToFieldOfType(int typeToken, int methodToken, int declaringTypeToken, int fieldToken)
    {
        typeToken ^= TypeTokenKey;
        methodToken ^= MethodTokenKey;
        fieldToken ^= FieldTokenKey;
        declaringTypeToken ^= TypeTokenKey;
        RuntimeTypeHandle runtimeTypeHandle = DelegateBinder.moduleHandle.ResolveTypeHandle(typeToken);
        FieldInfo fieldFromHandle = FieldInfo.GetFieldFromHandle(DelegateBinder.moduleHandle.ResolveFieldHandle(fieldToken));
        Type typeFromHandle = Type.GetTypeFromHandle(runtimeTypeHandle);
        // Passing the declaring type lets a method handle from a generic type resolve against the
        // right instantiation.
        MethodInfo methodInfo = MethodBase.GetMethodFromHandle(DelegateBinder.moduleHandle.ResolveMethodHandle(methodToken), DelegateBinder.moduleHandle.ResolveTypeHandle(declaringTypeToken)) as MethodInfo;
        BindMethod(fieldFromHandle, typeFromHandle, methodInfo);
    }

    public static void AssignConstructorToField(int typeToken, int constructorToken, int fieldToken)
    {
        typeToken ^= TypeTokenKey;
        RuntimeTypeHandle runtimeTypeHandle = DelegateBinder.moduleHandle.ResolveTypeHandle(typeToken);
        constructorToken ^= ConstructorTokenKey;
        RuntimeMethodHandle methodHandle = DelegateBinder.moduleHandle.ResolveMethodHandle(constructorToken);
        fieldToken ^= FieldTokenKey;
        FieldInfo fieldFromHandle = FieldInfo.GetFieldFromHandle(DelegateBinder.moduleHandle.ResolveFieldHandle(fieldToken));
        Type typeFromHandle = Type.GetTypeFromHandle(runtimeTypeHandle);
        ConstructorInfo constructorInfo = MethodBase.GetMethodFromHandle(methodHandle) as ConstructorInfo;
        BindConstructor(fieldFromHandle, typeFromHandle, constructorInfo);
    }

    public static void AssignConstructorToFieldOfType(int typeToken, int constructorToken, int declaringTypeToken, int fieldToken)
    {
        typeToken ^= TypeTokenKey;
        RuntimeTypeHandle runtimeTypeHandle = DelegateBinder.moduleHandle.ResolveTypeHandle(typeToken);
        constructorToken ^= ConstructorTokenKey;
        fieldToken ^= FieldTokenKey;
        FieldInfo fieldFromHandle = FieldInfo.GetFieldFromHandle(DelegateBinder.moduleHandle.ResolveFieldHandle(fieldToken));
        declaringTypeToken ^= TypeTokenKey;
        Type type = Type.GetTypeFromHandle(runtimeTypeHandle);
        ConstructorInfo constructorInfo = MethodBase.GetMethodFromHandle(DelegateBinder.moduleHandle.ResolveMethodHandle(constructorToken), DelegateBinder.moduleHandle.ResolveTypeHandle(declaringTypeToken)) as ConstructorInfo;
        BindConstructor(fieldFromHandle, type, constructorInfo);
    }

    private static void BindMethod(FieldInfo field, Type delegateType, MethodInfo method)
    {
        if (method.IsStatic)
        {
            // Static methods need no stub. The field's own type must match the method signature
            // exactly.
            field.SetValue(null, Delegate.CreateDelegate(field.FieldType, method));
            return;
        }
        ParameterInfo[] parameters = method.GetParameters();
        // The stub takes one extra leading parameter for the receiver. For example, an instance
        // method with two parameters gets a stub with three, where argument 0 is the instance.
        int num = parameters.Length + 1;
        Type[] array = new Type[num];
        // The receiver of a value-type method is passed by reference so the call sees and changes
        // the caller's copy. Reference-type receivers are typed as object and cast by the call
        // itself.
        array[0] = method.DeclaringType.IsValueType ? method.DeclaringType.MakeByRefType() : typeof(object);
        int i = 1;
        while (i < num)
        {
            array[i] = parameters[i - 1].ParameterType;
            i++;
        }
        // Passing the delegate type as owner and skipVisibility true lets the stub call non-public
        // members. The delegate type's signature must match this parameter list, or CreateDelegate
        // throws.
        DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, method.ReturnType, array, delegateType, true);
        ILGenerator ilgenerator = dynamicMethod.GetILGenerator();
        ilgenerator.Emit(OpCodes.Ldarg_0);
        DelegateBinder.EmitLoadArguments(ilgenerator, 1, num);
        // Fields with assembly (internal) visibility get a virtual call, so overrides are
        // honoured. Every other field gets a direct call to exactly this method.
        ilgenerator.Emit(field.IsAssembly ? OpCodes.Callvirt : OpCodes.Call, method);
        ilgenerator.Emit(OpCodes.Ret);
        object obj = dynamicMethod.CreateDelegate(delegateType);
        field.SetValue(null, obj);
    }

    private static void BindConstructor(FieldInfo field, Type delegateType, ConstructorInfo constructor)
    {
        ParameterInfo[] parameters = constructor.GetParameters();
        int num = parameters.Length;
        Type[] array = new Type[num];
        int num2 = 0;
        while (num2 < num)
        {
            array[num2] = parameters[num2].ParameterType;
            num2++;
        }
        DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, constructor.DeclaringType, array, delegateType, true);
        ILGenerator ilgenerator = dynamicMethod.GetILGenerator();
        // Constructors have no receiver, so loading starts at argument 0. Newobj then consumes all
        // arguments and leaves the new instance as the return value.
        DelegateBinder.EmitLoadArguments(ilgenerator, 0, num);
        ilgenerator.Emit(OpCodes.Newobj, constructor);
        ilgenerator.Emit(OpCodes.Ret);
        object value = dynamicMethod.CreateDelegate(delegateType);
        field.SetValue(null, value);
    }

    /// <summary>
    /// Pushes arguments start through end - 1 in order, using the compact opcodes for 0 to 3.
    /// </summary>
    private static void EmitLoadArguments(ILGenerator generator, int start, int end)
    {
        for (int i = start; i < end; i++)
        {
            switch (i)
            {
                case 0:
                    generator.Emit(OpCodes.Ldarg_0);
                    continue;
                case 1:
                    generator.Emit(OpCodes.Ldarg_1);
                    continue;
                case 2:
                    generator.Emit(OpCodes.Ldarg_2);
                    continue;
                case 3:
                    generator.Emit(OpCodes.Ldarg_3);
                    continue;
            }
            // Argument indices from 4 upward use the short form, whose operand is a single byte.
            generator.Emit(OpCodes.Ldarg_S, (byte)i);
        }
    }

    private static ModuleHandle moduleHandle;
}
